/*
 * A save point. While the player stands in its trigger and presses the Action key, it copies the
 * live switch states into the recorded ones, stores the save position and scene in static fields
 * that respawn code reads, and fires the IsSave animation. SaveSE and ChangeColor are public
 * helpers that play a clip and recolor the block.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveChecker : MonoBehaviour
{
    public static Vector3 savePosition;
    public static string saveScene;
    [SerializeField]AudioClip save;
    [SerializeField] Renderer saveblock;
    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player"&& Input.GetKeyDown(KeyManager.keyDict[Command.Action])) 
        {
            // The keys are copied into a new list first, so the dictionary is not changed while
            // its own key collection is being enumerated.
            foreach (SwitchEnum key in new List<SwitchEnum>(SwitchRecorder.switchDictRecorded.Keys))
            {
                SwitchRecorder.switchDictRecorded[key] = SwitchRecorder.switchDictNow[key];
            }
            // The save point's own position, not the player's, becomes the respawn spot.
            savePosition = transform.position;
            saveScene = SceneManager.GetActiveScene().name;
            GetComponent<Animator>().SetTrigger("IsSave");
            Debug.Log("save!!!");
        }
    }
    public void SaveSE(AudioClip se)
    {
        GetComponent<AudioSource>().PlayOneShot(se);
    }
    public void ChangeColor(Material material)
    {
        saveblock.material.color = material.color;
    }
}
