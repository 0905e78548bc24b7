/*
 * Awake spawns quantity MoveLikeFire flames along x. With interval 2 they sit at offsets 0, 2 and
 * 4 with delayNum 0, 2 and 4, which the default delayRate of 0.3 turns into delays of 0, 0.6 and
 * 1.2 seconds.
 */
using UnityEngine;


public class InstanceFlames : MonoBehaviour
{
    private Vector3 pos = new Vector3(0f, 0f, 0f);

    [SerializeField] MoveLikeFire prefab = default;
    [SerializeField] Transform parent = default;
    public int quantity = default;
    public float interval = default;

    private void Awake()
    {
        for (int i = 0; i < quantity; i++)
        {
            Vector3 pos = transform.position;
            pos.x += i * interval;
            MoveLikeFire flame = Instantiate(prefab, pos, Quaternion.Euler(0, 0, 0),parent);
            flame.delayNum =Mathf.Abs( i * interval); 
        }
    }

    void Update()
    {

    }
}
