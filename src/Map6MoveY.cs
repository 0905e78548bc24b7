using UnityEngine;
using DG.Tweening;

public class Map6MoveY : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// posY is an offset from the current world y, and OutBounce bounces on arrival.
    /// </summary>
    public void MoveY(float posY, float duration)
    {
        transform.DOMoveY(posY, duration).SetEase(Ease.OutBounce).SetRelative();
    }
}
