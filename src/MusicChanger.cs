/*
 * Switches the background music to musicID when the Player enters, using the object tagged
 * SoundManager found in Start.
 */
using UnityEngine;

public class MusicChanger : MonoBehaviour
{
    [SerializeField] private int musicID;
    [SerializeField] private float beforeTime;
    [SerializeField] private float afterTime;
    [SerializeField] private bool isTrigger;
    private Music music;

    // Start is called before the first frame update
    void Start()
    {
        music = GameObject.FindWithTag("SoundManager").GetComponent<Music>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player" && isTrigger)
        {
            ChangeMusic();
            // isTrigger doubles as a one-shot flag: cleared after the first entry, and if left off
            // in the Inspector the change never happens.
            isTrigger = false;
        }
    }

    private void ChangeMusic()
    {
        music.ChangeMusic(musicID, beforeTime, afterTime);
    }
}
