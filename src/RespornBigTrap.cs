using DG.Tweening;
using UnityEngine;

public class RespornBigTrap : MonoBehaviour
{
    [SerializeField]float moveYpos;
    [SerializeField]float moveTime;
    // Start is called before the first frame update
    void Start()
    {
        // Moves to an absolute world Y over moveTime seconds.
        transform.DOMoveY(moveYpos, moveTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
