using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The methods here take no arguments, as the animation events that call them need.
/// </summary>
public class SceneMoveAnime : MonoBehaviour
{
    [SerializeField] PlayerMoveNew playerMoveNew;
    /// <summary>
    /// Static, so one setting applies to every scene move.
    /// </summary>
    public static bool isStopingPlayerMoveWhileSceneMove=true;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void ChangeScene()
    {
        SceneSetting.isSceneMove = true;
        // Loads the target without a fade; SceneSetting reads isSceneMove to place the player.
        SceneManager.LoadScene(SceneMoveManager.sceneMoveScene);
    }
    void StopPlayerMove()
    {
        if(isStopingPlayerMoveWhileSceneMove){
            playerMoveNew.enabled = false;
        }
    }
    void RestartPlayerMove()
    {
        if(isStopingPlayerMoveWhileSceneMove){
            playerMoveNew.enabled = true;    
        }
    }
}
