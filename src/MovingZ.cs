using DG.Tweening;
using UnityEngine;

/// <summary>
/// Moves by movePosZ from the current position, over time seconds, with the chosen easing.
/// </summary>
public class MovingZ : MonoBehaviour
{
    [SerializeField] float movePosZ;
    [SerializeField] float time;
    [SerializeField] bool isStartingOnSetActive = true;
    [SerializeField] Ease ease;
    // Start is called before the first frame update
    void Start()
    {
        // With this false, the move waits for an outside call to MoveZ.
        if(isStartingOnSetActive)
        {
            MoveZ();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Relative, so each call moves a further movePosZ.
    /// </summary>
    public void MoveZ()
    {
        transform.DOMoveZ(movePosZ, time).SetRelative().SetEase(ease);
        
    }


}
