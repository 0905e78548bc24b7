/*
 * Lets one button rebind the key for its Command. Start shows the current key from
 * KeyManager.keyDict and then disables the component, so Update only listens once something
 * enables it again. The first key pressed is written into RegisterKeyDict.tmpKeyDict, not keyDict,
 * and shown on the button.
 */
using TMPro;
using UnityEngine;

public class ChangeKeyButton : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI textMesh;
    public Command command;

    // Start is called before the first frame update
    void Start()
    {
        textMesh.text = KeyManager.keyDict[command].ToString();
        GetComponent<ChangeKeyButton>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        SearchKey();
    }
    void SearchKey()
    {
        if(Input.anyKeyDown)
        {
            // Every KeyCode is tested in enum order and the loop stops at the first one down this
            // frame, so when several keys are pressed the earliest in the enum wins.
            foreach(KeyCode value in System.Enum.GetValues(typeof(KeyCode)))
            {
                if(Input.GetKeyDown(value))
                {
                    ChangeKey(value);//inputされているkeyをdictに登録
                    break;
                }
                
            }
            // This runs even if no KeyCode matched, so any single press ends the listening.
            GetComponent<ChangeKeyButton>().enabled = false;
        }
    }
    void ChangeKey(KeyCode keyCode)
    {
        RegisterKeyDict.tmpKeyDict[command] = keyCode;
        ChangeText(keyCode);
        Debug.Log(command.ToString()+" : "+keyCode.ToString());
    }
    void ChangeText(KeyCode keyCode)
    {
        textMesh.text = keyCode.ToString();
    }
}
