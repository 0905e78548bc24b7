/*
 * Moves a floor along world X by relative offsets, either once or out and back, when a trigger
 * object calls it.
 */
using UnityEngine;
using DG.Tweening;
public class Map6MoveFloor : MonoBehaviour
{
    [SerializeField] private GameObject trigger;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MoveXLocal(float posX, float duration)
    {
        
        transform.DOMoveX(posX, duration).SetEase(Ease.InOutSine).SetRelative();
    }

    public void MoveAndReturn()
    {
        
        // Offsets +1, +99 and -100 sum to zero, so the floor ends where it began; trigger is
        // activated at the far point, 100 units out.
        DOTween.Sequence()
            .Append(transform.DOMoveX(1f, 0.5f).SetRelative())
            .Append(transform.DOMoveX(99f, 1f).SetRelative())
            .AppendCallback(() => { trigger.SetActive(true); })
            .Append(transform.DOMoveX(-100f, 1f).SetRelative());
    }
}
