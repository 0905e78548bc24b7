/*
 * Per-scene setup that places the player. Awake caches the camera, player and sound manager in
 * static fields that other scripts read. Start then checks the flags set before the load. After a
 * respawn, the player goes to SaveChecker.savePosition with zero rotation. After a scene move, it
 * goes to SceneMoveManager.sceneMovePosition. On a fresh start, the current spot and scene become
 * the save. Each flag is cleared once used, and movement is then paused for 0.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSetting : MonoBehaviour
{
    public static string playerName = "Playerver4";
    [SerializeField] GameObject kuma;
    public static bool isResporn;
    public static bool isSceneMove;
    public static GameObject mainCamera;
    public static GameObject playerObj;
    public static GameObject soundManager;
    void Awake()
    {
        Application.targetFrameRate = 60;
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        playerObj = GameObject.FindGameObjectWithTag("Player");
        soundManager = GameObject.FindGameObjectWithTag("SoundManager");
    }
    void Start()
    {
        // Respawn is checked first, so if both flags are set, isSceneMove stays true until a later
        // load.
        if (isResporn)
        {
            Debug.Log("Resporn");
            kuma.transform.position = new Vector3(0, 0, 0);
            playerObj.transform.position = SaveChecker.savePosition;
            playerObj.transform.rotation = Quaternion.Euler(0, 0, 0);
            isResporn = false;
        }
        else if (isSceneMove)
        {
            Debug.Log("MOVE TO" + SceneManager.GetActiveScene().name);
            kuma.transform.position = new Vector3(0, 0, 0);
            playerObj.transform.position = SceneMoveManager.sceneMovePosition;
            Debug.Log(SceneMoveManager.sceneMovePosition);
            isSceneMove = false;
        }
        else
        {
            Debug.Log("Game Start!!");
            // A fresh start has no save yet, so a respawn before any save point returns here.
            SaveChecker.savePosition = playerObj.transform.position;
            SaveChecker.saveScene = SceneManager.GetActiveScene().name;
        }
        StartCoroutine("setup");

    }

    void Update()
    {
        
    }

    IEnumerator setup()
    {
        // Movement stays off for the first 0.5 seconds after each scene load.
        playerObj.GetComponent<PlayerMoveNew>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        playerObj.GetComponent<PlayerMoveNew>().enabled = true;
    }
}
