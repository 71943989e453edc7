/*
 * Feeds typed lines to Program.Run and checks the printed debug text. Splitting the output at
 * "Debug Text: " puts the text after the k-th marker at index k, and anything before the first
 * marker at index 0.
 */
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static state.
public class SpiderTests {
    static string[] Run(string input) {
        StringWriter output = new();
        Program.Run(new StringReader(input), output);
        return output.ToString().Split("Debug Text: ");
    }

    [Fact]
    public void MoveTurnsInPlaceThenWalksToTheClick() {
        // One click, then lines running 50 and 100 frames; Program.Run prints once after each
        // line's frames.
        string[] shown = Run("700 300\n50\n100\n");
        // 48 frames turning at 2 radians a second, then 3 walking at 30 units a second
        Assert.Contains("Current Position = (1.50, 0.00, 0.00)\nTarget Direction = (1.00, 0.00, 0.00)\nTrasform.Forward = (1.00", shown[2]);
        Assert.Contains("(14.14, 0.00, 0.00)\nCurrent Position = (14.14, 0.00, 0.00)\nTarget Direction = (1.00, 0.00, 0.00)\nTrasform.Forward = (1.00, 0.00, 0.00)", shown[3]);
    }

    [Fact]
    public void ClickAboveTheHorizonKeepsTheTarget() {
        Assert.Contains("Target Position = (14.14", Run("700 300\n400 700\n")[2]);
    }

    [Fact]
    public void EachSSpinsOneSegmentAtTheSpawnPoint() {
        Assert.Contains("Segments = 1\n", Run("700 300\n100\nS\nS\n")[3]);
        // Program.Run clears this static list when it starts, so the count covers only this run's
        // two S presses.
        Assert.Equal(2, Object.instantiated.Count);
        Assert.All(Object.instantiated, web => Assert.Equal("(14.14, 0.00, 0.00)(1.00, 0.00, 0.00)", $"{web.transform.position}{web.transform.forward}"));
    }
}
