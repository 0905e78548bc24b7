/*
 * Raises a floor by posY at Start. Move carries it through three relative X offsets and lowers it
 * by posY again, and Map3Trigger calls Move when the player enters its trigger.
 */
using UnityEngine;
using DG.Tweening;
public class Map3MoveFloor2 : MonoBehaviour
{
    [SerializeField] private float posY;
    [SerializeField] private float posX1;
    [SerializeField] private float posX2;
    [SerializeField] private float posX3;
    [SerializeField] private float time1;
    [SerializeField] private float time2;
    [SerializeField] private float time3;
    [SerializeField] private float time4;
    [SerializeField] private float time5;
    // Start is called before the first frame update
    void Start()
    {
        transform.DOMoveY(posY, time1).SetRelative();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Move()
    {
        // The steps run back to back, for a total of time2+time3+time4+time5. With posX1 = 2,
        // posX2 = 3 and posX3 = -1, the floor ends 4 units right of where it began, using an
        // elastic ease on the middle leg.
        DOTween.Sequence()
                .Append(transform.DOMoveX(posX1, time2).SetRelative().SetEase(Ease.InOutSine))
                .Append(transform.DOMoveX(posX2, time3).SetRelative().SetEase(Ease.InOutElastic))
                .Append(transform.DOMoveX(posX3, time4).SetRelative().SetEase(Ease.InOutSine))
                .Append(transform.DOMoveY(-posY, time5).SetRelative().SetEase(Ease.InOutSine));
    }


}
