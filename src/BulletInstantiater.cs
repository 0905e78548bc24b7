using UnityEngine;

/// <summary>
/// Fires one bullet each time the player enters the trigger.
/// </summary>
public class BulletInstantiater : MonoBehaviour
{
    Quaternion rot = Quaternion.identity;
    [SerializeField] Transform parent = default;
    [SerializeField] GameObject bullet = default;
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
        if (other.tag == "Player")
        {
            // The bullet is parented to parent, so its relative tween starts from the parent's
            // position.
            Instantiate(bullet, parent.transform.position, rot, parent);
        }
    }
}
