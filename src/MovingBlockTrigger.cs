using UnityEngine;

/// <summary>
/// Enables the assigned block's MovingBlock when the player enters.
/// </summary>
public class MovingBlockTrigger : MonoBehaviour
{
    [SerializeField] GameObject moveBlock;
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
        if(other.gameObject.tag == "Player")
        {
            // Nothing turns it off again, so the block keeps whatever MovingBlock does once it is
            // enabled.
            moveBlock.GetComponent<MovingBlock>().enabled = true;
        }
    }
}
