using UnityEngine;

/// <summary>
/// Plays the foot clip on demand, for example from an animation event.
/// </summary>
public class DoFootSE : MonoBehaviour
{
    [SerializeField] AudioClip footSound = default;
    [SerializeField] AudioSource AudioSource = default;

    // Start is called before the first frame update
    void Start()
    {
       // Stops anything the source began on its own so that footsteps come only from RingSE.
       if(AudioSource.isPlaying)
        {
            AudioSource.Stop();
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void RingSE()
    {
        AudioSource.PlayOneShot(footSound);
    }
}
