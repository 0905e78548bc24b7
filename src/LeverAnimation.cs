using UnityEngine;
using DG.Tweening;

public class LeverAnimation : MonoBehaviour
{
    [SerializeField] private GameObject lever;
    public float moveAngle;

    [SerializeField] private float time;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Right swings to moveAngle on z and left returns to 0. The angles are absolute, and
    /// FastBeyond360 keeps turns past 360 from wrapping.
    /// </summary>
    public void PlayAnim(bool isRight)
    {
        if (isRight)
        {
            
            lever.transform.DORotate(new Vector3(0, 0, moveAngle), time, RotateMode.FastBeyond360);
        }
        else
        {
           
            lever.transform.DORotate(new Vector3(0, 0, 0), time, RotateMode.FastBeyond360);
        }
    }
}
