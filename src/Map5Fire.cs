/*
 * Bobs the object up and down forever unless the recorded Fire switch is on, and kills that tween
 * when disabled.
 */
using UnityEngine;
using DG.Tweening;

public class Map5Fire : MonoBehaviour
{
    public float delayRate = 0.3f;


    public float max_y = 5f;
    public float move_sec = 1f;
    public float delayNum;
    Tween tween;
    // Start is called before the first frame update
    void Start()
    {
        if (!SwitchRecorder.switchDictNow[SwitchEnum.Fire])
        {
            // Yoyo loops rise max_y above the start in move_sec and come back, without end.
            tween = transform.DOLocalMove(new Vector3(0,max_y,0), move_sec).SetRelative().SetLoops(-1, LoopType.Yoyo);
        }
        
    }
    private void OnDisable()
    {
        // Kill runs only while a DOTween instance still exists.
        if (DOTween.instance != null)
        {
            tween.Kill();
        }
    }

}
