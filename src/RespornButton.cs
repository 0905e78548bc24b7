/*
 * SummonTrap spawns bigTrap at the fixed point (15, 50, 0), then after waitTime seconds spawns
 * invisibleTrap where the player is at that moment.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RespornButton : MonoBehaviour
{   
    [SerializeField] GameObject bigTrap;
    [SerializeField] GameObject invisibleTrap;

    [SerializeField] float waitTime = 3;

    Vector3 playerPos;
    Vector3 pos = new Vector3(15, 50, 0);

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SummonTrap()
    {
        
        Instantiate(bigTrap, pos, Quaternion.identity);
        StartCoroutine(ForceResporn());
    }

    IEnumerator ForceResporn()
    {
        Debug.Log("wait 3 seconds");
        yield return new WaitForSeconds(waitTime);
        Debug.Log("3 seconds past.");
        // The position is read after the wait, not when the button is pressed, so the trap lands
        // on the player's current spot.
        playerPos = SceneSetting.playerObj.transform.position;
        Instantiate(invisibleTrap, playerPos, Quaternion.identity);
    }


}
