/*
 * Rebinds one Command. While this component is enabled, it tints and locks its button, waits for a
 * key press, stores that key in RegisterKeyDict.tmpKeyDict, shows the key's name and then disables
 * itself. Nothing reaches KeyManager.keyDict until the staged table is committed.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public enum Command
{
    Left,
    Right,
    Jump,
    Down,
    Action
}

public class KeySetter : MonoBehaviour
{
    public Command command; //キーに与える指令
    [SerializeField] TextMeshProUGUI textMesh;
    [SerializeField] MenuSEManager menuSeMane;

    Image image;
    bool hasClicked;
    Color defaultColor;
    UnityEngine.UI.Button button;

    // Start is called before the first frame update
    void Start()
    {
        textMesh.text = KeyManager.keyDict[command].ToString(); //辞書からキーの名前を参照してテキストを出す
        GetComponent<KeySetter>().enabled = false;
        image = GetComponent<Image>();
        button = GetComponent<UnityEngine.UI.Button>();
    }

    // Update is called once per frame
    void Update()
    {
        // hasClicked marks the first enabled frame, so the color is saved only once, before the
        // tint, and can be restored later.
        if (!hasClicked)
        {
            button.interactable = false; //ボタンを押せなくする
            defaultColor = image.color; //現在のボタンの色を保存する
            image.color = new Color(1, 0, 0, 0.7f); //ボタンの色を変える
            hasClicked = true;
            SearchKey();
        }
        else
        {
            SearchKey();
        }
    }

    private void SearchKey()
    {
        if (Input.anyKeyDown)
        {
            menuSeMane.PlayMenuSound(MenuSE.click2);
            // When several keys go down in one frame, the first one in KeyCode declaration order
            // wins; mouse buttons are KeyCode values too, so a click can be bound.
            foreach (KeyCode key in System.Enum.GetValues(typeof(KeyCode)))
            {
                if (Input.GetKeyDown(key))
                {
                    ChangeKey(key); //一時的な辞書のキーをリッスンしたキーに変更する
                    break;
                }
            }
            // These resets run after any key press, even if no KeyCode matched.
            hasClicked = false;
            image.color = defaultColor; //ボタンを元の色に戻す
            button.interactable = true;
            GetComponent<KeySetter>().enabled = false;
        }
    }

    private void ChangeKey(KeyCode keyCode)
    {
        RegisterKeyDict.tmpKeyDict[command] = keyCode; //commandに対応する入力を一時的存在のkeyDictに入れる
        ChangeText(keyCode);

        Debug.Log(command.ToString() + " : " + keyCode.ToString());
    }

    private void ChangeText(KeyCode keyCode)
    {
        textMesh.text = keyCode.ToString();
    }

    public void OnClicked()
    {
        menuSeMane.PlayMenuSound(MenuSE.click);
    }
}
