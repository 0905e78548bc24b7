/*
 * On every Player entry, calls MoveUpper on each listed BlockMove; there is no once-only guard.
 */
using UnityEngine;

public class map6_MoveTrigger : MonoBehaviour
{
    [SerializeField] private BlockMove[] blockMoves;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            foreach (BlockMove g in blockMoves)
            {
                g.MoveUpper();
                Debug.Log("moveUpper;");
            }
        }
    }
}
