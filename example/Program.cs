using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// Does the engine's part: builds the scene, turns typed lines into input and runs the frames.
public static class Program {
    public static void Main() { Run(Console.In, Console.Out); }

    public static void Run(TextReader input, TextWriter output) {
        GameObject camera = new();
        camera.transform.position = new(0, 10, -10);
        camera.transform.rotation = Quaternion.LookRotation(new(0, -1, 1));
        Camera.main = camera.AddComponent<Camera>();
        GameObject spider = new();
        spider.AddComponent<Animator>();
        SpiderMovement movement = spider.AddComponent<SpiderMovement>();
        movement.debugText = new Text();
        movement.webSegPrefab = new();
        movement.webSegSpawn = spider.transform;
        UnityEngine.Object.instantiated.Clear();
        Time.deltaTime = 1 / 60f;
        movement.SendMessage("Start");
        string line;
        while ((line = input.ReadLine()) != null) {
            // "x y" holds the right button at that pixel for a frame, "S" presses S, N runs N frames.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Input.mouseButtons[1] = words.Length == 2;
            if (words.Length == 2) Input.mousePosition = new(float.Parse(words[0]), float.Parse(words[1]), 0);
            Input.keyDown = line.Trim() == "S" ? KeyCode.S : null;
            int frames = words.Length == 1 && Input.keyDown == null ? int.Parse(line) : 1;
            for (int i = 0; i < frames; i++) movement.SendMessage("Update");
            output.WriteLine(movement.debugText.text + "\nWeb Segments = " + UnityEngine.Object.instantiated.Count);
        }
    }
}
