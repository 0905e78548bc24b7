using UnityEngine;
using UnityEngine.Playables;

public class Map10AnchorTrigger : MonoBehaviour
{
    [SerializeField] private TriggerScript triggerScript;
    [SerializeField] private PlayableDirector playableDirector;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Checking the director is still disabled makes the music change run only once.
        if(triggerScript.isEntered == true && playableDirector.enabled == false)
        {
            playableDirector.enabled = true;

            // Switches music with the given fade settings; requires an object tagged SoundManager
            // carrying Music.
            GameObject.FindWithTag("SoundManager").GetComponent<Music>().ChangeMusic(1,0.5f,0.5f);
        }
    }
}
