using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class SpiderMovement : MonoBehaviour {
    #region Attributes

    // For handling spiders physical movement over a surface like: a wall or the ground
    [SerializeField, Range(1.0f, 50.0f)] private float speed = 30.0f;
    private Vector3 targetPosition;
    // additional variables for rotation purpose
    private float rotStep;
    private Vector3 targetDir;
    private Vector3 tempDir;
    // For Output Debuging and general information
    public Text debugText;

    // for web making functions
    public GameObject webSegPrefab;
    public GameObject webSegAnchorExt;
    public GameObject webSegAnchorInt;
    public GameObject webSegAnchorTemp;
    public Transform webSegSpawn;

    private bool isMoving;
    private Animator animator;

    private const int RIGHT_MOUSE_BUTTON = 1;

    #endregion

    #region Unity Functions

    // Use this for initialization
    void Start() {
        // For handling the spiders movement
        animator = GetComponent<Animator>();
        // Starting with the target at the spider's own position keeps it still until the first
        // click.
        targetPosition = transform.position;
        isMoving = false;
        debugText.text = "Starting Game";
    }

    // Update is called once per frame
    void Update() {

        // The default move (right click) click and hold the cursor position, the spider will move along
        if(Input.GetMouseButton(RIGHT_MOUSE_BUTTON)) {
            // This runs on every frame the button is held, so the target follows the cursor
            // continuously.
            SetTargetPosition();
        }

        // Handles spider moving
        if(isMoving) {
            MovePlayer();
        }

        if (Input.GetKeyDown(KeyCode.S)) {
            SpinWeb();
        }

        // This overwrites the Start message on the first frame.
        SetDebugText();
    }

    #endregion

    #region Web Functions

    // spawn a web segment into the world
    void SpinWeb()
    {
        GameObject newWebSeg = Instantiate(webSegPrefab, webSegSpawn.position, webSegSpawn.rotation);
        ClothSphereColliderPair[] colliderPairs = new ClothSphereColliderPair[] { new ClothSphereColliderPair() };
    }

    #endregion

    #region Movement Functions

    // Custom Function for moving the spider position
    void MovePlayer() {

        // Handles rotating the spider so that it is facing the correct direction before moving forward
        if (transform.forward != targetDir) {
            // turn this way
            animator.SetFloat("speed", 0.0f);
            animator.SetFloat("angularSpeed", 2.0f);
            rotStep = 2.0f * Time.deltaTime;
            tempDir = Vector3.RotateTowards(transform.forward, targetDir, rotStep, 0.1f);

            // RotateTowards turns by at most 2 radians per second and never overshoots. Unity's
            // vector comparison is approximate, so the turning branch ends once forward is close
            // to targetDir.
            transform.rotation = Quaternion.LookRotation(tempDir);
        } else {
            // go forward
            animator.SetFloat("angularSpeed", 0.0f);
            animator.SetFloat("speed", speed);
            // MoveTowards never overshoots. For example, speed 30 at 60 frames per second moves
            // 0.5 units per frame and stops exactly on the target, so the arrival check below can
            // succeed.
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);
        }

        // Check if we've reached the destination
        if (transform.position == targetPosition) {
            isMoving = false;
            animator.SetFloat("speed", 0.0f);
            
        }

        // for debugging purposes
        Debug.DrawLine(transform.position, targetPosition, Color.red);
    }

    // Sets the target position for spider movement, for now it only uses the ground
    void SetTargetPosition() {
        // The plane is horizontal and passes through the spider's current position, so every
        // target lies at the spider's own height.
        Plane plane = new Plane(Vector3.up, transform.position);
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        float point = 0.0f; // simply used a s a placeholder variable for the raycast to point

        // A ray that is parallel to or pointing away from the plane misses it, so the previous
        // target is kept, but the direction is still recomputed and movement restarts.
        if (plane.Raycast(ray, out point))
            targetPosition = ray.GetPoint(point);

        // determine the difference between the target and current location vectors
        targetDir = targetPosition - transform.position;
        targetDir.Normalize();

        isMoving = true;
    }
#endregion

    void SetDebugText() {

        debugText.text = "Debug Text: " +
                        "\nTarget Position = " + targetPosition.ToString() +
                        "\nCurrent Position = " + transform.position.ToString() +
                        "\nTarget Direction = " + targetDir.ToString() +
                        "\nTrasform.Forward = " + transform.forward.ToString(); ;
    }

}
