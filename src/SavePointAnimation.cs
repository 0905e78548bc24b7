using DG.Tweening;
using UnityEngine;

/// <summary>
/// Spins the save point endlessly, one full turn per second with a slow finish.
/// </summary>
public class SavePointAnimation : MonoBehaviour
{
    void Start()
    {
        
        transform.DOLocalRotate(new Vector3(0, 360, 0), 1, RotateMode.WorldAxisAdd)
            .SetLoops(-1) // 無限ループ
            .SetEase(Ease.OutQuint);
    }
    

    // Update is called once per frame
    void Update()
    {

    }
}
