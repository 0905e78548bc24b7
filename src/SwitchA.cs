/*
 * Each press of the switch flips the enabled state of every MoveY in moveYs, so moving objects
 * stop and stopped ones start.
 */
using UnityEngine;

public class SwitchA : MonoBehaviour
{
    [SerializeField] private MoveY[] moveYs; // 動かしたいオブジェクトの配列

    [SerializeField] private SwitchFrag switchFrag;

    private void Update()
    {
        if (switchFrag.IsPushed())
        {
            Debug.Log("pushed");

            // 逆に変える
            foreach (MoveY obj in moveYs)
            {
                obj.enabled = !obj.enabled;
            }
        }
    }
}
