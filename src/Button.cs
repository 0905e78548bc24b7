/*
 * Handles the buttons on the save prompt and the game-over canvas. SaveYes and SaveNo both find
 * the player by name, hide the canvas and give control back by enabling PlayerMoveNew and making
 * the Rigidbody non-kinematic. SaveYes first records the player's position and scene as the save.
 * Continue enables Resporn, which reloads the saved scene, and turns GameOverEffect off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Button : MonoBehaviour
{
    public string playerName = "Playerver4";
    GameObject playerObj;
    [SerializeField] GameObject loadCanvas;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SaveYes()
    {
        playerObj = GameObject.Find(playerName);
        loadCanvas.SetActive(false);
        // SceneSetting reads these static fields after a respawn to place the player.
        SaveChecker.savePosition = playerObj.transform.position;
        SaveChecker.saveScene = SceneManager.GetActiveScene().name;
        Debug.Log(SaveChecker.savePosition);
        Debug.Log(SaveChecker.saveScene);
        playerObj.GetComponent<PlayerMoveNew>().enabled = true;
        playerObj.GetComponent<Rigidbody>().isKinematic = false;
    }
    public void SaveNo()
    {
        playerObj = GameObject.Find(playerName);
        loadCanvas.SetActive(false);
        playerObj.GetComponent<PlayerMoveNew>().enabled = true;
        playerObj.GetComponent<Rigidbody>().isKinematic = false;
    }
    public void Continue()
    {
        playerObj = GameObject.Find(playerName);
        playerObj.GetComponent<Resporn>().enabled = true;
        loadCanvas.SetActive(false);
        playerObj.GetComponent<GameOverEffect>().enabled = false;
    }
}
