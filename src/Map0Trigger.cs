using UnityEngine;

/// <summary>
/// One-time hint trigger; it destroys itself on any first contact.
/// </summary>
public class Map0Trigger : MonoBehaviour
{
    [SerializeField] ShowingMassage showingMassage;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame

    void Update()
    {
       
    }

    private void OnTriggerEnter(Collider other)
    {
        
        // The hint shows only while the player does not yet have the key.
        if(other.tag=="Player"&&!SwitchRecorder.switchDictNow[SwitchEnum.Fire])
        {
            
            showingMassage.ShowText( KeyManager.keyDict[Command.Action] + "で調べる");
            
        }
        // Runs for any collider, so a non-player touch also removes the hint.
        Destroy(gameObject);
       
    }
}
