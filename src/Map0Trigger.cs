using UnityEngine;

/// <summary>
/// One-time hint trigger; it destroys itself on the player's first contact.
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
        // Only the player's touch removes the hint, so another collider cannot take it first.
        if(other.tag=="Player")
        {
            Destroy(gameObject);
        }
       
    }
}
