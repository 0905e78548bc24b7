using UnityEngine;
using DG.Tweening;
public class Map4Fire : MonoBehaviour
{
    private Vector3 pos;

    // Start is called before the first frame update
    void Start()
    {
        // Start position saved so each burst can reset to it.
        pos = transform.position;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Moves to absolute posY and back, then snaps to the saved position and hides itself.
    /// </summary>
    public void MoveY(float duration, float posY)
    {
        transform.DOMoveY(posY, duration).SetLoops(2, LoopType.Yoyo).OnComplete(() =>
        {
            transform.position = pos;
            gameObject.SetActive(false);
        });
    }
}
