using UnityEngine;

public class Map3Trigger2 : MonoBehaviour
{
    [SerializeField] private Map3MoveNeedle needle;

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
        // The trigger destroys itself so the needle moves only once.
        if (other.tag == "Player")
        {
            needle.Move();
            Destroy(this.gameObject);
        }
    }
}
