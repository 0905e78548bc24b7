/*
 * Reports a press when the Action key goes down while a Player-tagged collider is inside this
 * trigger, and plays the clip on that press. isStaying tracks whether the player is present
 * through enter and exit events.
 */
using UnityEngine;

public class SwitchFrag : MonoBehaviour
{
    private bool isStaying; // Playerがトリガー上にいるかどうか
    private AudioSource audioSource;

    [SerializeField] private AudioClip clip;

    void Start()
    {

        audioSource = GetComponent<AudioSource>();
    }

    public bool IsPushed()
    {
        // GetKeyDown is true for one frame only, so callers must poll this from Update. If several
        // scripts poll one switch in the same frame, each gets true and each plays the clip.
        if (Input.GetKeyDown(KeyManager.keyDict[Command.Action]) && isStaying)
        {
            audioSource.PlayOneShot(clip);
            return true;
        }
        else
        {
            return false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && isStaying == false)
        {
            Debug.Log("接触なう");
            isStaying = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" && isStaying == true)
        {
            Debug.Log("乖離なう");
            isStaying = false;
        }
    }
}
