/*
 * On its first enable, flags SceneSetting.isResporn, fades back to the saved scene over 0.5, and
 * disables itself. The new scene's SceneSetting sees the flag and moves the player to the saved
 * position.
 */
using UnityEngine;

public class Resporn : MonoBehaviour
{
    private void Start()
    {
        Debug.Log("resporn");
        SceneSetting.isResporn = true;
        FadeManager.Instance.LoadScene(SaveChecker.saveScene, 0.5f);
        Debug.Log(SaveChecker.savePosition);
        enabled = false;
    }

    private void Update()
    {
    }
}
