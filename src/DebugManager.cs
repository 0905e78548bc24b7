using UnityEngine;

/// <summary>
/// Toggles the player between normal control and free debug flight with gravity and trap checks
/// off.
/// </summary>
public class DebugManager : MonoBehaviour
{
    public static bool isDebug;


    /// <summary>
    /// Forces normal mode at scene load, so every scene starts out of debug whatever isDebug holds.
    /// </summary>
    void Awake()
    {
        this.gameObject.GetComponent<PlayerMoveNew>().enabled = true;
        this.gameObject.GetComponent<DebugMode>().enabled = false;
        GetComponent<Rigidbody>().useGravity = true;
        GetComponent<TrapChecker>().enabled = true;
    }

    void Start()
    {
        
    }
    void Update()
    {


  // All three keys held, and one of them going down this frame, so the switch fires once when the
  // last of the three is pressed.
  if (Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.L) && Input.GetKey(KeyCode.M)
      && (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.L) || Input.GetKeyDown(KeyCode.M)))
        {
             isDebug = !isDebug;
            //　　プレイヤー操作のON/OFf
            this.gameObject.GetComponent<PlayerMoveNew>().enabled = 
            !this.gameObject.GetComponent<PlayerMoveNew>().enabled;
            // Set from the already flipped PlayerMoveNew flag, so exactly one of the two movers
            // stays enabled.
            this.gameObject.GetComponent<DebugMode>().enabled = 
            !this.gameObject.GetComponent<PlayerMoveNew>().enabled;

            GetComponent<Rigidbody>().useGravity = !GetComponent<Rigidbody>().useGravity;
            //　　罠判定のON/OFF
            GetComponent<TrapChecker>().enabled = !GetComponent<TrapChecker>().enabled;
        }
      
    }
}
