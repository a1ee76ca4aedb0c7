using UnityEngine;

/// <summary>
/// Drags a Rigidbody along X only, pulled toward the cursor with a force proportional to the gap.
/// </summary>
public class CursorControlledMovement : MonoBehaviour
{
    // For letting the player move the object with the cursor.
    // Modify the value to change the movement speed.
    public float moveSpeed; 

    // For converting the mouse coordinates to screen coordinates for calculation.
    private Vector3 screenPoint;

    // For the mouse position to determine its plane with respect to the canvas.
    private Vector3 cursorScreenPoint;

    // Likewise, for the mouse coordinates.
    private Vector3 cursorPosition;

    // The complement of the mouse position.
    private Vector3 offset;
    private float distance;
    
    // For acessing the rigidbody component of the object.
    private Rigidbody rb;

    // To only allow the object to move when the cursor is held down...
    private bool canMove;


    void Start()
    {
        rb = GetComponent<Rigidbody>();
        canMove = false;
    }

    private void FixedUpdate()
    {
        FollowCursor();
    }

    void Update()
    {
        GetMousePos();
        
    }

    // Moves the object along the X-axis towards the cursor while the mouse button is held.
    // The movement speed can be modified by editing the
    // moveSpeed variable. Set it to higher values to increase the object's speed.
    void GetMousePos()
    {
        // On press, the depth and grab offset are stored so the object doesn't jump to put its
        // pivot under the cursor.
        if (Input.GetMouseButtonDown(0))
        {
            screenPoint = Camera.main.WorldToScreenPoint(transform.position);

            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }

        else if (Input.GetMouseButton(0))
        {
            // The depth from the press is reused so the cursor maps onto the same camera plane
            // while dragging.
            cursorScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

            cursorPosition = Camera.main.ScreenToWorldPoint(cursorScreenPoint) + offset;
            // Signed X gap; for example 1.5 units with moveSpeed 10 gives an acceleration of 15
            // toward the cursor.
            distance = cursorPosition.x - transform.position.x;

            canMove = true;
        }

        else
        {
            // When the button is released, the velocity is zeroed so the paddle stops instead of
            // coasting.
            rb.velocity = Vector3.zero;
            canMove = false;
        }
    }

    /// <summary>
    /// Force is applied in FixedUpdate, while input is read in Update, which stores distance for
    /// it.
    /// </summary>
    void FollowCursor()
    {
        if (canMove)
        {
            rb.AddForce(new Vector3(distance * moveSpeed, 0f, 0f), ForceMode.Acceleration);
        }
    }
}
