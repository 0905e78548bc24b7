using UnityEngine;
using TMPro;

public class Mojiokuri : MonoBehaviour
{   
    [SerializeField] TextMeshProUGUI Sentence;

    [SerializeField] float feedTime;

    float time;

    int visibleLen;//表示文字数を保存しておく変数

    int textLen;//テキスト文字数を格納しておく変数
    // Start is called before the first frame update
    void Start()
    {
        //テキスト文字数をカウントする
        textLen = Sentence.text.Length;

        // Hides every character at the start; they are then revealed one per feedTime.
        Sentence.maxVisibleCharacters = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(visibleLen < textLen)//現在表示されている文字数が文字数以下なら
        {
            time += Time.deltaTime;
            if (time >= feedTime) //指定した時間経過したら
            {
                time -= feedTime;
                visibleLen++;//表示する文字数を増やしていく
                Sentence.maxVisibleCharacters = visibleLen;//表示する文字数を指定する
            }
        }

        if(Input.anyKey)
        {
            // A held key makes time large enough to pass the check on the next frame, but it still
            // reveals only one character per frame.
            time = 10000;
        }

    }
}
