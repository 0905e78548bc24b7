using UnityEngine;
using DG.Tweening;

public class Map3Needle : MonoBehaviour
{
    [SerializeField] private float posX;
    [SerializeField] private float posY;
    [SerializeField] private float time;
    // Start is called before the first frame update
    void Start()
    {

        // Absolute world target with Z fixed at 0.
        Vector3 movePos = new Vector3(posX, posY, 0);
        transform.DOMove(movePos, time).SetEase(Ease.OutBounce);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
