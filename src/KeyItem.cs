/*
 * Spins in place until the player touches it, then plays a pickup sound and animation and destroys
 * itself. The touch also sets Fire on and Light off in switchDictNow. If Fire is already recorded,
 * the item is deactivated at Start.
 */
using DG.Tweening;
using UnityEngine;

public class KeyItem : MonoBehaviour
{
    [SerializeField] float rotSpeed1;
    [SerializeField] float posY;
    [SerializeField] float time1;
    [SerializeField] float time2;
    bool isMoving;
    [SerializeField] AudioSource audioSource;
    [SerializeField] AudioClip audioClip;
    Tween idolTween;

    // Start is called before the first frame update
    void Start()
    {
        if(SwitchRecorder.switchDictRecorded[SwitchEnum.Fire])
        {
            gameObject.SetActive(false);
        }


        idolTween = transform.DORotate(new Vector3(0f, 360f, 0f), rotSpeed1, RotateMode.FastBeyond360).SetLoops(-1);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player"&&!isMoving)
        {
            idolTween.Kill();
            audioSource.PlayOneShot(audioClip);
            var seq = DOTween.Sequence();
            seq.Append(transform.DOMoveY(posY, time1).SetRelative());
            seq.Append(transform.DOMoveY(-posY, time2).SetRelative());
            // Inserted at time1, the shrinking overlaps the fall. With time1 0.5 and time2 1, it
            // rises until 0.5 s, then falls and shrinks until 1.5 s, turning five times in all.
            seq.Insert(time1 ,transform.DOScale(new Vector3(0f, 0f, 0f), time2));
            seq.Insert(0.0f, transform.DORotate(new Vector3(0f,360f * 5.0f,0f),  time1 + time2, RotateMode.FastBeyond360));

            seq.OnComplete(() => 
            { 
                Destroy(gameObject);
            });
              


            // isMoving blocks a second trigger while the animation runs.
            isMoving = true;
            SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;
            SwitchRecorder.switchDictNow[SwitchEnum.Light] = false;
        }
    }
}
