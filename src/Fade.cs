using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the image: FadeIn lowers its alpha from 1 to 0, FadeOut raises it from 0 to 1, each over
/// time seconds, then runs the callback.
/// </summary>
public class Fade : MonoBehaviour
{
    [SerializeField] Image image;

    public void FadeIn(float time, System.Action action)
    {
        StartCoroutine(FadeCoroutine(1f, 0f, time, action));
    }

    public void FadeOut(float time, System.Action action = null)
    {
        StartCoroutine(FadeCoroutine(0f, 1f, time, action));
    }

    IEnumerator FadeCoroutine(float from, float to, float time, System.Action action)
    {
        Color color = image.color;
        float t = 0;
        while (t < time)
        {
            color.a = Mathf.Lerp(from, to, t / time);
            image.color = color;
            t += Time.deltaTime;
            yield return null;
        }
        color.a = to;
        image.color = color;
        if (action != null)
        {
            action();
        }
    }
}
