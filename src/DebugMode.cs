/*
 * Gives free-flight movement: each held direction key from KeyManager.keyDict moves the object 0.5
 * units along the matching local axis per frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class DebugMode : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The four checks are independent, so Right plus Jump moves diagonally and Right plus Left
        // cancel out.
        if (Input.GetKey(KeyManager.keyDict[Command.Right]))
        {
            gameObject.transform.Translate(0.5f, 0.0f, 0.0f);

        }
        if (Input.GetKey(KeyManager.keyDict[Command.Left]))
        {
            gameObject.transform.Translate(-0.5f, 0.0f, 0.0f);
        }
        if (Input.GetKey(KeyManager.keyDict[Command.Jump]))
        {
            gameObject.transform.Translate(0.0f, 0.5f, 0.0f);

        }
        if (Input.GetKey(KeyManager.keyDict[Command.Down]))
        {
            gameObject.transform.Translate(0.0f, -0.5f, 0.0f);
        }
    }
}
