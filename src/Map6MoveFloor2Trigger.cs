using UnityEngine;
using DG.Tweening;

public class Map6MoveFloor2Trigger : MonoBehaviour
{
    [SerializeField] private Map6MoveFloor2 moveFloor2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Starts the floor once on player contact, then destroys itself so it cannot fire again.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            moveFloor2.Move();
            Destroy(gameObject);
        }
    }
}
