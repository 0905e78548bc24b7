using UnityEngine;

/// <summary>
/// Plays the footstep clip through the given source; PlayOneShot lets repeated calls overlap.
/// </summary>
public class SceneMoveSE : MonoBehaviour
{
    [SerializeField] AudioSource AudioSource;
    [SerializeField] AudioClip FootSound;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void SE(){
        AudioSource.PlayOneShot(FootSound);
    }
}
