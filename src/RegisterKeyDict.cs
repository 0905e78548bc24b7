/*
 * Manages key-binding edits. Start copies KeyManager.keyDict into the static tmpKeyDict, and
 * KeySetter writes single changes there. ChangeKeyDict commits a copy back only if no two commands
 * share a key. RevartDefaltKeyDict resets both tables to the defaults and refreshes the labels.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class RegisterKeyDict : MonoBehaviour
{
    Dictionary<Command, KeyCode> defaltKeyDict = new Dictionary<Command, KeyCode>()//既定値をここで決めておく
    {
        {Command.Left, KeyCode.A},
        {Command.Right, KeyCode.D},
        {Command.Jump, KeyCode.W},
        {Command.Down, KeyCode.S},
        {Command.Action, KeyCode.Space}
    };
    //既定値の辞書

    public static Dictionary<Command, KeyCode> tmpKeyDict = new Dictionary<Command, KeyCode>
    {
        {Command.Left, KeyCode.A},
        {Command.Right, KeyCode.D},
        {Command.Jump, KeyCode.W},
        {Command.Down, KeyCode.S},
        {Command.Action, KeyCode.Space}
    };
    //仮に編集するための辞書

    [SerializeField] TextMeshProUGUI[] texts;
    [SerializeField] MenuSEManager menuSeMane;

    ShowingText keyConfigText;

    void Start()
    {
        // A copy, so edits staged in tmpKeyDict leave the live bindings untouched until they are
        // committed.
        tmpKeyDict = new Dictionary<Command, KeyCode>(KeyManager.keyDict); //meunがアクティブになったときKeyManager.keyDictを仮辞書に入れる
        keyConfigText = GetComponent<ShowingText>();
    }

    public void ChangeKeyDict()
    {
        if (CanChangeDict())
        {
            // Copied again so that later edits to tmpKeyDict do not leak into the committed table.
            KeyManager.keyDict = new Dictionary<Command, KeyCode>(tmpKeyDict); //永続辞書KeyManager.keyDictを編集結果tmpKeyDictに置き換える
            Debug.Log("Changed!");
            menuSeMane.PlayMenuSound(MenuSE.click2);
            keyConfigText.AppearText("Changed!");
        }
        else
        {
            Debug.Log("Can't Change");
            menuSeMane.PlayMenuSound(MenuSE.ng);
            keyConfigText.AppearText("Can't Change");
        }
    }

    public void RevartDefaltKeyDict()
    {
        tmpKeyDict = new Dictionary<Command, KeyCode>(defaltKeyDict); //一時的使用辞書tmpKeyDictを既定値で定義した辞書に置き換える
        KeyManager.keyDict = new Dictionary<Command, KeyCode>(defaltKeyDict); //永続辞書KeyManager.keyDictを既定値の辞書defaltKeyDictに置き換える
        for (int i = 0; i < texts.Length; i++)
        {
            // Index i maps to Command by declaration order (0 Left through 4 Action), so texts
            // must be in that order and hold at most five labels.
            Command cod = (Command)i;
            texts[i].text = KeyManager.keyDict[cod].ToString(); //表示をリセットする
        }
        menuSeMane.PlayMenuSound(MenuSE.click2);
        keyConfigText.AppearText("Revarted!");
    }

    private bool CanChangeDict() //編集が許されるかどうか
    {
        HashSet<KeyCode> keyCodesSet = new HashSet<KeyCode>();
        bool canSetKeyCode = true;
        foreach (KeyCode keyCode in tmpKeyDict.Values)
        {
            // HashSet.Add returns false for a repeat, so one duplicate clears the flag for good;
            // e.g. Left=A and Right=A yields false.
            canSetKeyCode &= keyCodesSet.Add(keyCode);
        }
        return canSetKeyCode;
    }
}
