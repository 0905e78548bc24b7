using UnityEngine;

/// <summary>
/// Finds the block by name at Start; a name not in the scene leaves moveBlock null.
/// </summary>
public class MovigBlockTrigger : MonoBehaviour
{
    GameObject moveBlock;
    public string movingBlock;
    // Start is called before the first frame update
    void Start()
    {
        moveBlock = GameObject.Find(movingBlock);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Enabling MovingBlock starts the block moving; more touches only enable it again.
            moveBlock.GetComponent<MovingBlock>().enabled = true;
        }
    }
}
