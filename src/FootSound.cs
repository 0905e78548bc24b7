using UnityEngine;

public class FootSound : MonoBehaviour
{
    [SerializeField] AudioSource AudioSource = default;
    [SerializeField] PlayerMoveNew player = default;
    [SerializeField] AudioClip walking = default;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        // Plays the walking clip only while Left or Right is held and the player is off a ladder.
        if (Input.GetKey(KeyManager.keyDict[Command.Left]) || Input.GetKey(KeyManager.keyDict[Command.Right]))
        {
            // The isPlaying check keeps a new one-shot from stacking on every frame the key is
            // held.
            if (!player.isLadder && !AudioSource.isPlaying)
            {
                AudioSource.PlayOneShot(walking);
            }
        }
        else
        {
            // Letting go of both keys cuts the clip off straight away.
            AudioSource.Stop();
        }
    }
}
