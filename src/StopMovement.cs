/*
 * Freezes the player on start: it finds the player by SceneSetting.playerName, makes its Rigidbody
 * kinematic and turns off PlayerMoveNew, which Button's SaveYes and SaveNo undo. It also gathers
 * every DeathTrap-tagged object into trapObj.
 */
using UnityEngine;

public class StopMovement : MonoBehaviour
{
    GameObject playObj;
    GameObject[] trapObj;
    void Start()
    {
        playObj = GameObject.Find(SceneSetting.playerName);
        trapObj = GameObject.FindGameObjectsWithTag("DeathTrap");
        playObj.GetComponent<Rigidbody>().isKinematic = true;
        playObj.GetComponent<PlayerMoveNew>().enabled = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
