using UnityEngine;

public class SEManager : MonoBehaviour
{
    [SerializeField] private AudioClip[] audioClips;
    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        // PlaySE relies on Start having run first.
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlaySE(int seID)
    {
        // PlayOneShot lets effects overlap without cutting each other off; seID indexes
        // audioClips.
        audioSource.PlayOneShot(audioClips[seID]);
    }
}
