using DG.Tweening;
using UnityEngine;

public class Map10Ceilling : MonoBehaviour
{
    [SerializeField] private TriggerScript triggerScript;
    [SerializeField] private float moveTime;
    [SerializeField] private float moveXpos;

    private bool hasMoved;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // hasMoved makes the move start once even though isEntered stays true.
        if (triggerScript.isEntered == true && hasMoved == false)
        {
            hasMoved = true;
            // Absolute world X target, not relative.
            transform.DOMoveX(moveXpos, moveTime);
        }
    }
}
