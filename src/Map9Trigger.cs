using UnityEngine;
using DG.Tweening;
public class Map9Trigger : MonoBehaviour
{
    [SerializeField] private GameObject moveGameObject;
    [SerializeField] private float moveTime;
    [SerializeField] private float moveWorldYpos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Fires on every player entry. moveWorldYpos is an absolute world y.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            // Retagged before the move so the object counts as a DeathTrap throughout its motion.
            moveGameObject.tag = "DeathTrap";
            moveGameObject.transform.DOMoveY(moveWorldYpos, moveTime);
        }
    }
}
