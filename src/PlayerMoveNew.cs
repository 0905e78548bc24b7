/*
 * Rigidbody mover that reads its keys from KeyManager.keyDict and writes the horizontal speed
 * straight into the velocity each frame. Trigger contacts with Floor and ladder objects switch it
 * between walking and climbing. Other scripts disable this component to freeze the player during
 * menus, scene moves, respawns and game over. On a ladder, gravity is off and vertical velocity is
 * held at zero. Each physics step, the jump and down keys move the player 0.1 up or down, and the
 * animator speed pauses the climb animation while neither key is held.
 */
using UnityEngine;
public class PlayerMoveNew : MonoBehaviour
{
    public float moveXSpeed=5f;
    public float gravity = 100f;
    public float jumpVelocity = 30f;
    public int jumpFrequency = 3;
    int jumpCount;
    float xspeed;
    Vector3 leftDirection = new Vector3(0, 180, 0);
    Vector3 rightDirection = new Vector3(0, 0, 0);
    Vector3 frontDirection = new Vector3(0, 90, 0);
    Vector3 backDirection = new Vector3(0, -90, 0);
    Rigidbody rb;
    [SerializeField] Animator character;
    public bool isLadder;
    bool canJump;
    void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }


    void Start()
    {
        Physics.gravity = new Vector3(0, -gravity, 0);
        // jumpCount takes the inspector value here. The 2 or 1 chosen below from the Jump switch
        // only applies after the next Floor or ladder contact.
        jumpCount = jumpFrequency;
        if (SwitchRecorder.switchDictNow[SwitchEnum.Jump])
        {
            jumpFrequency = 2;
        }
        else
        {
            jumpFrequency = 1;
        }
    }

    void Update()
    {
        // xspeed is reset every frame. Holding both keys gives -5 + 5 = 0, while the later Right
        // branch leaves the player facing right.
        xspeed = 0;
        if (Input.GetKey(KeyManager.keyDict[Command.Left]) || Input.GetKey(KeyManager.keyDict[Command.Right]))
        {
            if (Input.GetKey(KeyManager.keyDict[Command.Left]))
            {
                if(!isLadder){
                    character.SetBool("IsRun", true);
                    transform.rotation = Quaternion.Euler(leftDirection);
                }
                xspeed -= moveXSpeed;
                
                
            }
            if (Input.GetKey(KeyManager.keyDict[Command.Right]))
            {
                if(!isLadder){
                    character.SetBool("IsRun", true);
                    transform.rotation = Quaternion.Euler(rightDirection);
                }                
                xspeed += moveXSpeed;
                
            }
            
        }
        else
        {
            character.SetBool("IsRun", false);
        }

        if (Input.GetKeyDown(KeyManager.keyDict[Command.Jump]) && jumpCount > 0 && !isLadder)
        {   
            // On the floor, a jump does not use up jumpCount. In the air, a jump is allowed only
            // when jumpCount is exactly 2, which a contact gives once the Jump switch has set
            // jumpFrequency to 2. That air jump empties the count.
            if(canJump ){
                rb.velocity = new Vector3(xspeed, jumpVelocity, 0);
            }
            else if(jumpCount == 2){
                rb.velocity = new Vector3(xspeed, jumpVelocity, 0);
                jumpCount = 0;
            }
        }
        else
        {
            // Only x is replaced, so gravity keeps acting on y. If the jump key is down but
            // neither jump case applies, the velocity is left untouched this frame.
            rb.velocity = new Vector3(xspeed, rb.velocity.y, 0);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Floor")
        {
            jumpCount = jumpFrequency;  
        }
        if (other.gameObject.tag == "ladder"){
            jumpCount = jumpFrequency;
            isLadder = true;
            rb.useGravity = false;
            // Clearing the vertical speed stops a fall from carrying on after the player grabs the
            // ladder.
            rb.velocity = new Vector3(rb.velocity.x, 0, 0);
            transform.rotation = Quaternion.Euler(backDirection);
            
            character.SetBool("IsLadder", true);
        }
    }
     void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Floor")
        {
            // canJump is true only while the player stays in a Floor trigger, so leaving it makes
            // the next jump count as an air jump.
            canJump = false;  
        }
        if (other.gameObject.tag == "ladder"){
            
            isLadder = false;
            rb.useGravity = true;
            character.SetBool("IsLadder", false);
            // This restores the animation speed that the ladder handling below may have left at 0.
            character.speed=1;
        }
    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Floor")
        {
            canJump = true;
        }
        if (other.gameObject.tag == "ladder")
        {
            // Vertical velocity is zeroed on every step, so only the Translate calls below move
            // the player on the ladder.
            rb.velocity = new Vector3(rb.velocity.x, 0, 0);
            
            if (Input.GetKey(KeyManager.keyDict[Command.Jump]))
            {
                // The jump key climbs here, because Update ignores jumps while isLadder is set.
                transform.Translate(0, 0.1f, 0);
                character.speed=1;
            }
            else if (Input.GetKey(KeyManager.keyDict[Command.Down]))
            {
                transform.Translate(0, -0.1f, 0);
                character.speed=1;
            }
            else{
                character.speed=0;
            }

        }
    }
}
