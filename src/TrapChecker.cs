/*
 * Sits on the player and turns a collision with a DeathTrap-tagged object into a game over, unless
 * DebugManager.isDebug is set. On game over, movement stops, the music stops looping and changes
 * to track 3, and GameOverEffect is enabled.
 */
using UnityEngine;

public class TrapChecker : MonoBehaviour
{
    [SerializeField]GameObject gameOvercanvas;
    /// <summary>
    /// This count is static so it survives scene loads; TitlePlay zeroes it when a new game starts.
    /// </summary>
    public static int numberOfDeath;
    Music music;
    void Start()
    {
        music = GameObject.FindWithTag("SoundManager").GetComponent<Music>();
    }

    void Update()
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "DeathTrap")
        {
            if (!DebugManager.isDebug)
            {
                gameObject.GetComponent<PlayerMoveNew>().enabled = false;
                music.ChangeLoop(false);
                music.ChangeMusic(3, 0.3f, 0.3f);
                GetComponent<GameOverEffect>().enabled = true;
                
            }


        }
        
    }
}
