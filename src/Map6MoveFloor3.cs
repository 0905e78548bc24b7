/*
 * Moves a floor along world X in four relative legs when Move is called, each leg starting where
 * the previous one ended.
 */
using UnityEngine;
using DG.Tweening;

public class Map6MoveFloor3 : MonoBehaviour
{
    [SerializeField] private float posX1;
    [SerializeField] private float posX2;
    [SerializeField] private float posX3;
    [SerializeField] private float posX4;

    [SerializeField] private float time1;
    [SerializeField] private float time2;
    [SerializeField] private float time3;
    [SerializeField] private float time4;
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
        // Offsets add up: with posX1..posX4 of 2, 3, -1, 4 the floor ends 8 units right of its
        // start; only the last leg uses InOutQuad.
        DOTween.Sequence()
            .Append(transform.DOMoveX(posX1, time1).SetRelative())
            .Append(transform.DOMoveX(posX2, time2).SetRelative())
            .Append(transform.DOMoveX(posX3, time3).SetRelative())
            .Append(transform.DOMoveX(posX4, time4).SetRelative().SetEase(Ease.InOutQuad));
    }
}
