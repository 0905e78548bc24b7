using UnityEngine;
using DG.Tweening;
/// <summary>
/// 炎が動く挙動
/// Flame that bobs up and down with a per-instance delay; it is removed once Fire is set.
/// </summary>
public class MoveLikeFire : MonoBehaviour
{
    Tween tween;
    public float delayRate = 0.3f;
    public float delayNum;
    public float max_y = 5f;
    public float move_sec = 1f;

	void Start () {
        
       // Destroy takes effect at the end of the frame, so the tween below is still made and then
       // killed in OnDisable.
       if(SwitchRecorder.switchDictNow[SwitchEnum.Fire])
        {
            Destroy(gameObject);
        }
     

       // Moves max_y up and back again forever, over move_sec each way.
       tween=transform.DOLocalMove(new Vector3(0f, max_y, 0f),move_sec).SetRelative().
            SetLoops(-1, LoopType.Yoyo).SetDelay(delayNum * delayRate);
    
  
}
    void OnDisable()
    {
        
        // Skips the kill when DOTween is already gone, such as during application shutdown.
        if (DOTween.instance != null)
        {
            tween.Kill();
        }   
    }
}
