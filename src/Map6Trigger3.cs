using UnityEngine;

public class Map6Trigger3 : MonoBehaviour
{
    [SerializeField] private Map6MoveY moveObj;
    [SerializeField] private float posY;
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
    /// One-shot: moves the object by posY with a bounce, then removes this trigger.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            moveObj.MoveY(posY, duration);
            Destroy(gameObject);
        }
    }
}
