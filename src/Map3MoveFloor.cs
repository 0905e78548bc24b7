/*
 * Moves a floor along a three-step path: up by posY, across by posX with a sine ease, then down.
 * Start runs this path once, and MoveFirst runs it again.
 */
using UnityEngine;
using DG.Tweening;
public class Map3MoveFloor : MonoBehaviour
{
    [SerializeField] private float posY;
    [SerializeField] private float posX;
    [SerializeField] private float time1;
    [SerializeField] private float time2;
    [SerializeField] private float time3;
    // Start is called before the first frame update
    void Start()
    {
        
        DOTween.Sequence()
               .Append(transform.DOMoveY(posY, time1).SetRelative())
               .Append(transform.DOMoveX(posX, time2).SetRelative().SetEase(Ease.InOutSine))
               .Append(transform.DOMoveY(-5, time3));
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MoveFirst()
    {
        // The last step has no SetRelative, so it goes to world Y = -posY rather than dropping by
        // posY.
        DOTween.Sequence()
               .Append(transform.DOMoveY(posY, time1).SetRelative())
               .Append(transform.DOMoveX(posX, time2).SetRelative().SetEase(Ease.InOutSine))
               .Append(transform.DOMoveY(-posY, time3));
    }
}
