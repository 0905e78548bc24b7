using UnityEngine;
using DG.Tweening;

public class ExpandingOnMouseOver : MonoBehaviour
{
    //マウスオーバー時のボタンの拡大率
    public float expandingRate = 1.3f;
    //ボタンが拡大されるときの時間
    public float expandingTime = 0.3f;
    //大きさの初期値を格納しておく変数
    /// <summary>
    /// Stores the scale captured at Start, so both tweens target absolute sizes and repeated hovers
    /// never compound the enlargement.
    /// </summary>
    Vector3 normalButtonScale;
    RectTransform buttonTrans;
    void Start()
    {
        buttonTrans = GetComponent<RectTransform>();
        normalButtonScale = buttonTrans.localScale;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Expanding()
    {
        // With a rate of 1.3, a button at scale 1 grows to 1.3 over expandingTime seconds.
        buttonTrans.DOScale(normalButtonScale * expandingRate, expandingTime);
    }

    public void Shrinking()
    {
        buttonTrans.DOScale(normalButtonScale, expandingTime);
    }
}
