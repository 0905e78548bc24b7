using UnityEngine;
using System.Collections;

public class TestFade : MonoBehaviour
{
    [SerializeField] private Fade fade;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fades in over one second, then fades out over one second once the fade-in callback runs.
    /// </summary>
    public void OnClick()
    {
        Debug.Log("fade");
        fade.FadeIn(1.0f, () =>
        {
            fade.FadeOut(1.0f);
        });
    }
}
