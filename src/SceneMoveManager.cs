/*
 * Sits on the player and watches for SceneMovePoint triggers. The touched SceneMovePlace supplies
 * the target position, scene and footstep flag, which are stored in static fields so they outlive
 * the scene load. ChangeScene sets SceneSetting.isSceneMove, so the next scene's SceneSetting
 * places the player at sceneMovePosition. It also disables movement and trap checks, may ring a
 * footstep on the FadeManager object, and fades to the new scene over 0.5.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneMoveManager : MonoBehaviour
{
    public static Vector3 sceneMovePosition;
    public static string sceneMoveScene;
    public static bool IsFootSound = false;
    GameObject DoFootSE;
    public static SceneMoveDirection sceneMoveDirection;
    // Start is called before the first frame update
    void Start()
    {
        DoFootSE = GameObject.Find("FadeManager");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "SceneMovePoint")
        {
            SceneMovePlace place = other.GetComponent<SceneMovePlace>();
            sceneMovePosition = place.afterMovedPosition;
            sceneMoveScene = place.afterMovedScene;
            IsFootSound = place.footSE;
            ChangeScene();

        }
    }
    void ChangeScene()
    {
        SceneSetting.isSceneMove = true;
        gameObject.GetComponent<PlayerMoveNew>().enabled = false;
        GetComponent<TrapChecker>().enabled = false;
        // The footstep plays only when the place asks for it and FadeManager.isPlayingFootSE is
        // also true.
        if(IsFootSound && FadeManager.isPlayingFootSE){
            DoFootSE.GetComponent<DoFootSE>().RingSE();
        }
        FadeManager.Instance.LoadScene(sceneMoveScene, 0.5f);
    }
}
