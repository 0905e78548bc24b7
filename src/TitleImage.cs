using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the image in and out forever; each coroutine starts the other in turn and ends.
/// </summary>
public class TitleImage : MonoBehaviour
{
    [SerializeField] Image image;
    float a = 1f;
    float r,g,b;
    [SerializeField] float waitTime;
    [SerializeField] float fadeTime;
    // Start is called before the first frame update
    void Start()
    {
        r = image.color.r;
        g = image.color.g;
        b = image.color.b;
        image.color = new Color(r, g, b, a);
        StartCoroutine(FadeInCoroutine());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator FadeOutCoroutine()
    {
        yield return new WaitForSeconds(waitTime);
        // The loop checks the alpha already shown, so a is one step past the target when it ends.
        while (image.color.a < 1)
        {
            image.color = new Color(r, g, b, a);
            // With fadeTime 2 at 60 fps, each frame changes alpha by about 0.008, so a full fade
            // takes about 2 seconds.
            a += Time.deltaTime / fadeTime;
            yield return null;
        }
        StartCoroutine(FadeInCoroutine());
    }
    public IEnumerator FadeInCoroutine()
    {
        yield return new WaitForSeconds(waitTime);
        while (image.color.a > 0)
        {
            image.color = new Color(r, g, b, a);
            a -= Time.deltaTime / fadeTime;
            yield return null;
        }
        StartCoroutine(FadeOutCoroutine());
           
    }
}
