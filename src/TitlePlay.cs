/*
 * Starts a new game from the title. PlayGame shows the in-game menu button, respawn button and
 * timer. It then resets the switches, the timer and the death count, changes the music and plays a
 * sound effect before loading map0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitlePlay : MonoBehaviour
{
    Music sound;
    SEManager seManegar;
    [SerializeField] AudioClip startSound;

    void Start()
    {
        sound = GameObject.Find("SoundManager").GetComponent<Music>();
        seManegar = GameObject.Find("SEManager").GetComponent<SEManager>();
    }

    void Update()
    {
        
    }
    public void PlayGame()//ゲームスタートを押したときに発動する関数
    {
        TimeCount.isRunning = true;
        TitleSetting.menuSetting.SetActiveMenuObject(MenuObject.menuButton, true);
        TitleSetting.menuSetting.SetActiveMenuObject(MenuObject.resporn, true);
        TitleSetting.menuSetting.SetActiveMenuObject(MenuObject.timeText, true);

        // Switches, time and deaths are static and survive scene loads, so a new run must clear
        // what the last one left.
        SwitchRecorder.SwitchDictInit();
        TimeCount.TimeInit();
        TrapChecker.numberOfDeath = 0;

        sound.ChangeMusic(0,0.1f,0.5f);
        Music.defaultMusicID = 0;
        seManegar.PlaySE(0);
        SceneManager.LoadScene("map0");

    }
}
