using UnityEngine;
using TMPro;

public class KeyConfigText : MonoBehaviour
{
    [SerializeField] Transform parent;
    [SerializeField] TextMeshProUGUI textMeshPro;

    [SerializeField] float posx;
    [SerializeField] float posy;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets the text on the prefab itself, so every later clone also starts with this string.
    /// </summary>
    public void AppearKeyConfigText(string text)
    {
        textMeshPro.text = text; //変更するテキストを代入する。
        Vector3 textPos = new Vector3(posx, posy, 0); //テキスト生成する場所を決める。
        TextMeshProUGUI tmpText = Instantiate(textMeshPro, textPos, Quaternion.identity); //プレハブからテキストを生成する。
        // Passing false keeps the local values, so posx and posy act as coordinates inside the
        // parent.
        tmpText.transform.SetParent(parent, false); //生成したテキストの親を子（プレハブも含む）の親にする。

    }

}
