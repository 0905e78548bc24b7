using UnityEngine;
using DG.Tweening;

public class MarkerMoving : MonoBehaviour
{
    //マーカーの動作を指定した値で決定する
    public float moveX = 80;
    public float markTime = 2f;
    public float maxMarkScale = 100;

    //マーカーのRectTransform型の変数を渡す
    [SerializeField]RectTransform markObjTrans;

    //初期化する値を保存しておく変数
    Vector2 normalMarkerScale;//初期のスケール
    Vector2 normalMarkerPos;//初期のポジション

    //シーケンス
    Sequence markingSeq;//マーキング用のシーケンス

    // Start is called before the first frame update
    void Start()
    {
        normalMarkerScale = markObjTrans.localScale;
        normalMarkerPos = markObjTrans.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //マーカーが起動するボタンにマウスポインターが乗っているときはタグをtrueに、乗っていないときはfalseにして切り分ける
    public void DoMarking(bool willMove)
    {
        if (willMove)//タグがtrueならマーカーはマーキング
        {
            markingSeq = DOTween.Sequence();
            // Four half-length scale pulses span 2 * markTime, during which the marker moves out
            // and then back.
            markingSeq.Append(markObjTrans.DOScaleX(maxMarkScale, markTime / 2))
                        .Append(markObjTrans.DOScaleX(normalMarkerScale.x, markTime / 2))
                        .Append(markObjTrans.DOScaleX(maxMarkScale, markTime / 2))
                        .Append(markObjTrans.DOScaleX(normalMarkerScale.x, markTime / 2))
                        .Insert(0, markObjTrans.DOLocalMoveX(moveX, markTime))//マーキングと同時に移動を始める
                        .Insert(markTime, markObjTrans.DOLocalMoveX(normalMarkerPos.x, markTime));//最後に元の場所に戻る動作を始める
            // A loop count of -1 repeats forever, and Yoyo plays each cycle backwards on every
            // other pass.
            markingSeq.SetLoops(-1, LoopType.Yoyo);
        }
        else//タグがfalseならマーカーはマーキングをしない＝初期化
        {
            // The sequence is killed, not paused, since a new one is built on the next hover.
            markingSeq.Kill();
            MarkerInit(markObjTrans);
        }


    }

    //マーカーの状態を初期化する
    void MarkerInit(RectTransform rectTransform)
    {
        rectTransform.localScale = normalMarkerScale;
        rectTransform.localPosition = normalMarkerPos;
    }

    private void OnDisable()
    {
        // Checking the DOTween instance avoids touching the tween system once it has been torn
        // down.
        if(DOTween.instance != null)
        {
            markingSeq.Kill();
        }
    }
}
