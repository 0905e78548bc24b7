using UnityEngine;
using DG.Tweening;

public class Map6MoveFloor3Trigger : MonoBehaviour
{
    [SerializeField] private Map6MoveFloor3 moveFloor3;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Runs the floor sequence once, then destroys itself so a second contact cannot start another
    /// run.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            moveFloor3.Move();
            Destroy(gameObject);
        }
    }
}
