using UnityEngine;

public class TitleExit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Application.Quit does nothing in the editor.
    /// </summary>
    public void ExitGame()
    {
        Application.Quit();
    }
}
