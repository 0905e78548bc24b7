using UnityEngine;
using DG.Tweening;
public class BulletAnime : MonoBehaviour
{
    [SerializeField] float movePosX = default;
    [SerializeField] float moveTime = default;
    // Start is called before the first frame update
    void Start()
    {
        // Moves movePosX from the spawn point, then destroys the bullet when the tween completes.
        transform.DOMoveX(movePosX, moveTime).SetRelative()
            .OnComplete(() => {
            
                Destroy(gameObject);
            });
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
