using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene changes behind a fade, kept across scenes as one instance, using the same pattern as
/// Music and MenuSingleton.
/// </summary>
public class FadeManager : MonoBehaviour
{
    public static FadeManager Instance;
    /// <summary>
    /// SceneMoveManager plays the footstep of a move point only while this is true.
    /// </summary>
    public static bool isPlayingFootSE = true;
    [SerializeField] Image fadeImage;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Fades to black over interval seconds, loads the scene, then fades back over interval seconds.
    /// </summary>
    public void LoadScene(string scene, float interval)
    {
        StartCoroutine(TransScene(scene, interval));
    }

    IEnumerator TransScene(string scene, float interval)
    {
        yield return Fading(0f, 1f, interval);
        SceneManager.LoadScene(scene);
        yield return Fading(1f, 0f, interval);
    }

    IEnumerator Fading(float from, float to, float interval)
    {
        float time = 0;
        while (time < interval)
        {
            time += Time.deltaTime;
            SetAlpha(Mathf.Lerp(from, to, time / interval));
            yield return null;
        }
    }

    void SetAlpha(float alpha)
    {
        Color color = fadeImage.color;
        color.a = Mathf.Clamp(alpha, 0f, 1f);
        fadeImage.color = color;
    }
}
