using UnityEngine;

public class Map6Gimmick : MonoBehaviour
{
    [SerializeField] private GameObject ikari;

    private bool hasEnter;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Jump shows ikari only after the player has entered the trigger; hasEnter is never reset.
        if (Input.GetKeyDown(KeyManager.keyDict[Command.Jump]) && hasEnter)
        {
            ikari.SetActive(true);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            hasEnter = true;
        }
    }
}
