using UnityEngine;
using DG.Tweening;
public class map7MoveGimmick : MonoBehaviour
{
    [SerializeField] private Vector3 goPosition;
    [SerializeField] Ease Ease;
    [SerializeField] float time;
    [SerializeField] LoopType LoopType;
    // Start is called before the first frame update
    void Start()
    {
        // Runs from load: goPosition is an offset, looped forever with the chosen loop type and
        // ease.
        transform.DOMove(goPosition, time).SetLoops(-1, LoopType).SetEase(Ease).SetRelative();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
