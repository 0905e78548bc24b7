using UnityEngine;
using DG.Tweening;

public class Map1Switch1 : MonoBehaviour
{
    [SerializeField] private SwitchFrag switchFrag;
    [SerializeField] private GameObject block;
    [SerializeField] private float moveTime;
    [SerializeField] private float moveZpos;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (switchFrag.IsPushed())
        {
            // Moves the block relative to its local Z, then destroys it when the tween ends.
            block.GetComponent<Transform>().DOLocalMoveZ(moveZpos, moveTime).SetRelative(true).OnComplete(() => Destroy(block));
            // Disables this script so later presses are ignored.
            this.enabled = false;
            Debug.Log("pushed");

        }

    }
}
