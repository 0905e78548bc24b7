/*
 * On contact with a Player-tagged collider, runs the action chosen by eventType. It turns off
 * kinematic on the listed rigidbodies, activates the listed objects, or sets isEntered for polling
 * scripts such as Map10Ceilling.
 */
using UnityEngine;

public class TriggerScript : MonoBehaviour
{
    [SerializeField] EventType eventType;
    [SerializeField] GameObject[] gameObjects;
    public bool isEntered;

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            switch (eventType)
            {
                case EventType.isKinetic:
                    foreach (GameObject gameObject in gameObjects)
                    {
                        gameObject.GetComponent<Rigidbody>().isKinematic = false;
                    }
                    break;
                case EventType.setActive:
                    foreach (GameObject gameObject in gameObjects)
                    {
                        gameObject.SetActive(true);
                    }
                    break;
                case EventType.boolean:
                    isEntered = true;
                    break;
            }
            // Deactivating the trigger's own object makes it fire once, and isEntered stays true
            // for scripts that read it later.
            gameObject.SetActive(false);
        }
    }
}
