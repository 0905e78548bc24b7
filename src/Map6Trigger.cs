using UnityEngine;

public class Map6Trigger : MonoBehaviour
{
    [SerializeField] private Map6MoveFloor movefloor;
    [SerializeField] private float posX;
    [SerializeField] private float duration;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// One-shot: shifts the floor by posX over duration, then destroys itself.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            movefloor.MoveXLocal(posX, duration);
            Destroy(gameObject);
        }
    }
}
