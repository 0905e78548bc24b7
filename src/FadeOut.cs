/*
 * Fades a serialized Image from transparent up to full alpha. Start keeps the Image's RGB, sets
 * alpha to zero and hides the image. FadeOutCamera then shows the image and raises alpha by speed
 * each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public interface IFade
{
    float Range { get; set; }
}

public class FadeOut : MonoBehaviour
{
    
    [SerializeField] Image image;
    float r, g, b, a;
    [SerializeField, Range(0.01f,1),] float speed;

    // Start is called before the first frame update
    void Start()
    {
        r = image.color.r;
        g = image.color.g;
        b = image.color.b;
        image.color =  new Color(r,g,b,a);
        image.gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void FadeOutCamera()
    {
        StartCoroutine(FadeOutCoroutine());
    }
    

    public IEnumerator FadeOutCoroutine()
    {
        image.gameObject.SetActive(true);
        // Alpha is written before it grows, so with speed 0.05 the loop runs about 21 frames.
        while (image.color.a < 1)
        {
            image.color = new Color(r, g, b, a);
            a += speed;
            yield return null;
        }
    }
}
