using UnityEngine;

public class Map3Trigger : MonoBehaviour
{
    [SerializeField] private Map3MoveFloor2 movefloor;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        // The trigger destroys itself so the floor move starts only once.
        if (other.tag == "Player")
        {
            movefloor.Move();
            Destroy(this.gameObject);
        }
    }
}
