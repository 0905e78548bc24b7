using UnityEngine;
using DG.Tweening;
public class Map3MoveNeedle : MonoBehaviour
{
    [SerializeField] private float posX;
    [SerializeField] private float time;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Move()
    {
        // Relative shift, so each call moves the needle by posX again.
        transform.DOMoveX(posX, time).SetRelative();
    }
}
