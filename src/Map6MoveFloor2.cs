/*
 * Carries a floor through three world X positions in turn when Move is called, each leg eased and
 * timed by its own fields.
 */
using UnityEngine;
using DG.Tweening;

public class Map6MoveFloor2 : MonoBehaviour
{
    [SerializeField] private float posX1;
    [SerializeField] private float posX2;
    [SerializeField] private float posX3;
    [SerializeField] private float time1;
    [SerializeField] private float time2;
    [SerializeField] private float time3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Move()
    {
        // Targets are absolute, not relative, so the start position doesn't matter; the whole run
        // takes time1+time2+time3 seconds.
        DOTween.Sequence()
            .Append(transform.DOMoveX(posX1, time1).SetEase(Ease.InOutQuad))
            .Append(transform.DOMoveX(posX2, time2).SetEase(Ease.InOutSine))
            .Append(transform.DOMoveX(posX3, time3).SetEase(Ease.InOutQuad));
    }
}
