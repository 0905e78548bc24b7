using UnityEngine;

public class Map6Trigger2 : MonoBehaviour
{
    [SerializeField] private Map6MoveFloor movefloor;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Plays the floor's out-and-back run once; self-destruction stops overlapping sequences.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            movefloor.MoveAndReturn();
            Destroy(gameObject);
        }
    }
}
