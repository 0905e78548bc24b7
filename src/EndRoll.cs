/*
 * Scrolls this RectTransform up every frame until its y reaches limitPosition, then waits two
 * seconds and fades the thankYou text to transparent. After half a second more it loads the result
 * scene.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndRoll : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI thankYou = default;
    [SerializeField] float textScrollSpeed = 0.13f;
    [SerializeField] float fadeSpeed = default;
    [SerializeField] float limitPosition = 600f;
    [SerializeField] float speedRate = 2.0f;

    RectTransform rect;
    // Start is called before the first frame update
    void Start()
    {
        rect = GetComponent<RectTransform>();
        
        StartCoroutine(ShowStaffRoll());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator ShowStaffRoll()
    {
        while (rect.position.y < limitPosition)
        {
            
            float currentSpeedRate = 1.0f;
            if (Input.anyKey)
            {
                // With the defaults, 0.13 times 2.0 gives 0.26 units per frame while any key is
                // held.
                currentSpeedRate = speedRate;
            }
            rect.Translate(0f, textScrollSpeed * currentSpeedRate, 0);
            yield return null;
        }
        Debug.Log("終了");
        yield return new WaitForSeconds(2.0f);
        // Alpha drops by fadeSpeed each frame, so 0.05 reaches zero in 20 frames; the loop ends
        // only if fadeSpeed is positive.
        while (thankYou.color.a > 0)
        {
            Color color = thankYou.color;
            color.a -= fadeSpeed;
            thankYou.color = color;
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("result");
    }
}
