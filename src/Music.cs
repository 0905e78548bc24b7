/*
 * Keeps one persistent music player across scenes that fades between clips by ID and falls back to
 * defaultMusicID whenever a scene loads. Public calls start coroutines that ramp the AudioSource
 * volume each frame; ChangeMusic chains a fade-out, a clip swap and a fade-in, and playingMusicID
 * records the requested clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Music : MonoBehaviour
{
    public static Music instance;

    [SerializeField] private AudioSource musicAudio;
    [SerializeField] private AudioClip[] audioClips;

    public int playingMusicID = 2;

    public static int defaultMusicID;
    void Awake()
    {
        // The first instance survives scene loads; later copies destroy themselves so only one
        // player is kept.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeMusic(int musicID, float fadeOutSec, float fadeInSec)
    {
        Debug.Log(defaultMusicID + "から" + musicID + "に変更");
        StartCoroutine(ChangeMusicCoroutine(musicID, fadeOutSec, fadeInSec));
    }

    public void PlayMusic()
    {
        musicAudio.Play();
    }

    public void FadeInMusic(float fadeInSec)
    {
        StartCoroutine(FadeInCoroutine(fadeInSec));
    }

    public void FadeOutMusic(float fadeOutSec)
    {
        StartCoroutine(FadeOutCoroutine(fadeOutSec));
    }

    public void ChangeLoop(bool isLoop)
    {
        musicAudio.loop = isLoop;
    }

    IEnumerator FadeInCoroutine(float fadeInSec)
    {
        
        musicAudio.volume = 0;
        musicAudio.Play();
        float time = 0;
        while(time < fadeInSec)
        {
            
            time += Time.deltaTime;
            // Volume grows linearly; with fadeInSec 0.5 and 0.1 s frames it runs 0.2, 0.4 up to
            // about 1.
            musicAudio.volume = time / fadeInSec;
            yield return null;
        }
    }

    IEnumerator FadeOutCoroutine(float fadeOutSec)
    {
        
        musicAudio.volume = 1;
        float time = 0;
        while (time < fadeOutSec)
        {
            
            time += Time.deltaTime;
            musicAudio.volume = 1 - time / fadeOutSec;
            yield return null;
        }
        musicAudio.Stop();
    }

    IEnumerator ChangeMusicCoroutine(int musicID, float fadeOutSec, float fadeInSec)
    {
        
        
        // Set before the fades finish, so the scene-load check already sees the new ID.
        playingMusicID = musicID;
        yield return FadeOutCoroutine(fadeOutSec);
        musicAudio.clip = audioClips[musicID];
        musicAudio.Play();
        yield return FadeInCoroutine(fadeInSec);
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        ChangeLoop(true);
        // Restarts the default track with 1 s fades only when a different clip was requested last.
        if(playingMusicID != defaultMusicID)
        {
            ChangeMusic(defaultMusicID, 1, 1);
        }
    }
}
