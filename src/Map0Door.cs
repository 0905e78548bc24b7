/*
 * Handles the exit door. Pressing Action inside its trigger with the menu closed either reports a
 * missing key or, once Fire is set in switchDictNow, stops the timer and runs a scene change. That
 * coroutine waits for the fade-out, plays the open sound, waits waitTime, switches music and
 * copies the clear time into ResultRecorder. It then hides the menu button and loads EndRoll or
 * result.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Map0Door : MonoBehaviour
{
    [SerializeField] FadeOut fadeOut;
    ShowingText showingText;
    int count = 0;
    [SerializeField] AudioClip notOpenSE;
    [SerializeField] AudioClip openSE;
     AudioSource audioSource;
    TimeCount timeCount;
   [SerializeField] float waitTime;

    Music music;
    [SerializeField] Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        showingText = GetComponent<ShowingText>();
        audioSource = GetComponent<AudioSource>();
        timeCount = GameObject.Find("TimeCounter").GetComponent<TimeCount>();
        music = GameObject.FindWithTag("SoundManager").GetComponent<Music>();
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// Cleared on success, so further presses while the scene changes start no second coroutine.
    /// </summary>
    bool isOK = true;
    private void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player")
        {
            // GetKeyDown is true only in the frame the key goes down, so the press counts only if
            // a trigger-stay call runs in that frame.
            if(Input.GetKeyDown(KeyManager.keyDict[Command.Action]) && isOK && !MenuButton.isMenuOpen)
            {
            
                if (SwitchRecorder.switchDictNow[SwitchEnum.Fire])
                {
                    isOK = false;
                    TimeCount.isRunning = false;
                    Debug.Log(TimeCount.timeText);
                    StartCoroutine(ChangeSceneCoroutine());
                    
                    return;
                }
                showingText.AppearText("鍵を持っていない");
                audioSource.PlayOneShot(notOpenSE);
                count++;
                Debug.Log("鍵を持ってないです");
                if(animator!=null)
                {
                    animator.SetTrigger("fade");
                }

            }
        }
    }

    IEnumerator ChangeSceneCoroutine()
    {
        // Yielding the started coroutine waits until the fade-out has finished.
        yield return StartCoroutine(fadeOut.FadeOutCoroutine());
        audioSource.PlayOneShot(openSE);
        yield return new WaitForSeconds(waitTime);
        music.ChangeMusic(4, 0.5f,0.5f);
        Music.defaultMusicID = 4;
        // The timer was stopped in the trigger, so these values stay fixed.
        ResultRecorder.clearTime = TimeCount.timeText;
        ResultRecorder.clearMin = TimeCount.displayedMin;
        ResultRecorder.clearSec = TimeCount.currentSec;
        GameObject.FindWithTag("Menu").GetComponent<MenuSetting>().SetActiveMenuObject(MenuObject.menuButton, false);
            
        if(GameInformation.hasEndRoll)
            {
                SceneManager.LoadScene("EndRoll");
            }
        else
            {
                SceneManager.LoadScene("result");
            }
        
    }
}
