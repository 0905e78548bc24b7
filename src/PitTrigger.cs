using UnityEngine;

/// <summary>
/// The player entering turns off the BoxCollider on each listed object, opening a pit.
/// </summary>
public class PitTrigger : MonoBehaviour
{
    [SerializeField] GameObject[] gameObjects;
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
            foreach(var g in gameObjects)
            {
                // Each entry needs a BoxCollider; the change lasts until the scene reloads.
                g.GetComponent<BoxCollider>().enabled = false;
            }
            
        }
    }
}
