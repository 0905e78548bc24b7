/*
 * Older side-scrolling mover. A and D turn the player to face left or right and move it along its
 * local right axis. Space jumps up to jumpFrequency times, until a collision with a Floor-tagged
 * object refills the count. Before each step a ray is cast ahead, as long as the step plus 0.5. On
 * a hit the player snaps to 0.5 short of the hit point instead of moving. Start also sets gravity
 * for the whole physics scene.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour
{
    public float moveSpeed = 8f;
    public float gravity = 100f;
    public float jumpVelocity = 30f;
    public int jumpFrequency = 3;
    int jumpCount;

    int playerDirection;

    void Start()
    {
        Physics.gravity = new Vector3(0, -gravity, 0);
        jumpCount = jumpFrequency;
    }

    void Update()
    {
        // The ray points along the facing direction; a turn below casts it again, so it always
        // looks the way the player moves.
        Ray ray = new Ray(transform.position, transform.right);
        RaycastHit hit;
        if (Input.GetKey(KeyCode.A))
        {
            // playerDirection is 1 when facing left and 0 when facing right. It starts at 0, so
            // the first press of A rotates the player by 180 degrees.
            if(playerDirection != 1)
            {
                transform.Rotate(0, -180, 0);
                playerDirection = 1;
                ray = new Ray(transform.position, transform.right);
            }
            if (Physics.Raycast(ray, out hit, moveSpeed * Time.deltaTime + 0.5f))
            {
                // Facing left, the wall lies at smaller x, so the player stops 0.5 to its right: a
                // hit at x=3 puts the player at x=3.5.
                transform.position = new Vector3(hit.point.x+ 0.5f, transform.position.y, transform.position.z);
                Debug.Log(hit.collider);
            }
            else
            {
                // Translate works in local space, and after the turn local x points left, so a
                // positive speed here moves the player left.
                transform.Translate(moveSpeed * Time.deltaTime, 0, 0);
            }

        }
        if (Input.GetKey(KeyCode.D) )
        {   
            if(playerDirection != 0)
            {
                transform.Rotate(0, 180, 0);
                playerDirection = 0;
                ray = new Ray(transform.position, transform.right);
            }
            if (Physics.Raycast(ray, out hit, moveSpeed * Time.deltaTime + 0.5f))
            {
                transform.position = new Vector3(hit.point.x -0.5f, transform.position.y, transform.position.z);
                Debug.Log("hit");
            }
            else
            {
                transform.Translate(moveSpeed * Time.deltaTime, 0, 0);
            }

        }
        
        if (Input.GetKeyDown(KeyCode.Space) && jumpCount > 0)
        {
            // The whole velocity is replaced, so any sideways speed from physics is zeroed when
            // the jump starts.
            GetComponent<Rigidbody>().velocity = new Vector3(0, jumpVelocity, 0);
            jumpCount -= 1;
        }   
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Floor")
        {
            jumpCount = jumpFrequency;
        }
    }
}
