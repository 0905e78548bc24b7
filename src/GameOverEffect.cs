/*
 * On Start, freezes the player's physics, counts a death and rolls every switch in switchDictNow
 * back to its switchDictRecorded value. A coroutine then flies the player toward the StageCamera
 * while spinning, and finally shows the game-over canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameOverEffect : MonoBehaviour
{
    GameObject cameraObj;
    [SerializeField] GameObject gameOverCanvas = default;
    Vector3 cameraPosition;
    Vector3 mukivector;
    float absoluteValue;
    public float playerSpeed;
    float t = default;
    // Start is called before the first frame update
    void Start()
    {
        cameraObj = GameObject.Find("StageCamera");
        GetComponent<Rigidbody>().useGravity = false;
        GetComponent<Rigidbody>().isKinematic = true;
        cameraPosition = cameraObj.transform.position;
        mukivector = cameraPosition - gameObject.transform.position;
        // This is the length of the vector to the camera. Dividing by it later gives a unit
        // direction, so the player moves playerSpeed units per second whatever the distance.
        absoluteValue = Mathf.Sqrt(Mathf.Pow(mukivector.x, 2) + Mathf.Pow(mukivector.y, 2) + Mathf.Pow(mukivector.z, 2));

        Debug.Log("GameOver!!!!");

        TrapChecker.numberOfDeath++;

        // The keys are copied so the loop walks a snapshot instead of the dictionary it writes to;
        // each key must also exist in switchDictRecorded.
        var keys = new List<SwitchEnum>(SwitchRecorder.switchDictNow.Keys);

        foreach (var key in keys)
        {
            SwitchRecorder.switchDictNow[key] = SwitchRecorder.switchDictRecorded[key];
        }
        StartCoroutine("PlayerEff");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {

        if(other.name == "cameraObj")
        {
            gameObject.SetActive(false);
        }
    }

    private IEnumerator PlayerEff()
    {
        while(t < 1)
        {
            t += Time.deltaTime;
            gameObject.transform.position += mukivector / absoluteValue * playerSpeed * Time.deltaTime;
            transform.Rotate(30f, 30f, 30f);
            yield return null;
        }
       
        yield return null;
        gameOverCanvas.SetActive(true);
        this.enabled = false;
        yield return null;
    }
}
