/*
 * Waits for any key press on the game-over screen, then hands the player from the GameOverEffect
 * component to Resporn and disables itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverContinue : MonoBehaviour
{
    [SerializeField] GameObject playerObj = default;
    [SerializeField] Fade fade = default;
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.anyKeyDown)
        {
           
            playerObj.GetComponent<GameOverEffect>().enabled = false;
            playerObj.GetComponent<Resporn>().enabled = true;
            // Disabling this component stops its Update, so later presses do nothing until it is
            // enabled again.
            this.enabled = false;
        }
    }

    IEnumerator Canvas()
    {
        fade.FadeIn(1.0f, () =>
        {
            fade.FadeOut(1.0f);

           
            Debug.Log("fade");
        });
        yield return null;
    }
}
