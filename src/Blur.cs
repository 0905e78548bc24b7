using System.Collections;
using System.Collections.Generic;
using SuperBlur;
using UnityEngine;

/// <summary>
/// Blurs the view by raising the blur's interpolation each frame; with speed 0.1 it reaches 0.9 in
/// 9 frames.
/// </summary>
public class Blur : MonoBehaviour
{
    [Range(0.1f, 0.5f)]
    [SerializeField] float speed = 0.01f;
    SuperBlur.SuperBlur blur;
    GameObject mainCamera;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void BlurCamera()
    {
          
        // The camera is looked up on each call because it changes with each scene.
        blur = SceneSetting.mainCamera.GetComponent<SuperBlur.SuperBlur>();
        // The other direction is stopped first, so the two loops never undo each other's steps.
        StopCoroutine("UnBlurCoroutine");
        StartCoroutine("BlurCoroutine");
    }
    public void UnBlurCamera()
    {
        StopCoroutine("BlurCoroutine");
        StartCoroutine("UnBlurCoroutine");
    }
        /// <summary>
        /// Stops at 0.9 or just past it, not at 1.
        /// </summary>
        IEnumerator BlurCoroutine()
    {
        blur.enabled = true;
        while (blur.interpolation < 0.9)
        {
            blur.interpolation += speed;
            yield return null;
        }
        yield break;
    }
    IEnumerator UnBlurCoroutine()
    {
        blur = SceneSetting.mainCamera.GetComponent<SuperBlur.SuperBlur>();
        while (blur.interpolation > 0)
        {
            blur.interpolation -= speed;
            yield return null;
        }
        // The blur is turned off only once interpolation is back to 0.
        blur.enabled = false;
        yield break;
    }

}
