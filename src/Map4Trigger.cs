using UnityEngine;

/// <summary>
/// On player contact, shows both fires and calls MoveY on each with posY minus and plus space.
/// </summary>
public class Map4Trigger : MonoBehaviour
{
    [SerializeField] private Map4Fire[] fires;

    [SerializeField] float duration = 0.5f;
    [SerializeField] private float posY;
    [SerializeField] float space = 2f;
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
        if(other.tag == "Player")
        {
            fires[0].gameObject.SetActive(true);
            fires[1].gameObject.SetActive(true);

            // With posY 0 and space 2, fires[0] gets -2 and fires[1] gets 2.
            fires[0].MoveY(duration, posY-space);
            fires[1].MoveY(duration, posY+space);
        }
    }
}
