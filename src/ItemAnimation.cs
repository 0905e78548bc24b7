/*
 * Spins a pickup endlessly and, on the first Player contact, plays a one-time rise, fall, shrink
 * and spin before destroying the object.
 */
using UnityEngine;
using DG.Tweening;

public class ItemAnimation : MonoBehaviour
{
    [SerializeField] float rotSpeed1;
    [SerializeField] float posY;
    [SerializeField] private float time1;
    [SerializeField] private float time2;

    private bool isMoving;
    private Tween idolTween;
    // Start is called before the first frame update
    void Start()
    {
       idolTween = transform.DORotate(new Vector3(0, 360, 0), rotSpeed1, RotateMode.FastBeyond360).SetLoops(-1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !isMoving)
        {
            // Set before anything else so further trigger contacts during the sequence are
            // ignored.
            isMoving = true;
            idolTween.Kill();
            // Timeline: rise posY over time1, fall back over time2 while shrinking to zero, with
            // five full turns spread over both; e.g. time1 0.5 and time2 1 give 1800 degrees in
            // 1.5 s.
            DOTween.Sequence()
                .Append(transform.DOMoveY(posY, time1).SetRelative())
                .Append(transform.DOMoveY(-posY, time2).SetRelative())
                .Insert(time1, transform.DOScale(new Vector3(0,0,0), time2))
                .Insert(0, transform.DORotate(new Vector3(0, 360*5, 0), time1+time2, RotateMode.FastBeyond360))
                .OnComplete(() => {
                    Destroy(gameObject);
                });
        }
            
    }
}
