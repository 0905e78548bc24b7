using UnityEngine;
using DG.Tweening;

/// <summary>
/// Raises the block by moveYpos from where it stands, over time seconds.
/// </summary>
public class BlockMove : MonoBehaviour
{
    [SerializeField] float time = 1.0f;
    [SerializeField] float moveYpos = 12f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MoveUpper()
    {
        // SetRelative makes each call add another moveYpos, so calling it twice moves the block
        // twice as far.
        transform.DOMoveY(moveYpos,time).SetRelative();
        Debug.Log("MOVE!!!!!");
    }
}
