using UnityEngine;

/// <summary>
/// Hides the block the first time the player touches its trigger.
/// </summary>
public class DisapperBlock : MonoBehaviour
{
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
        Debug.Log("ggg");
        if(other.tag=="Player")
        {
            gameObject.SetActive(false);
        }
    }
}
