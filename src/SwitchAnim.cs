/*
 * Sinks a button when its SwitchFrag reports a press. Reusable buttons dip by posY and spring
 * back, while one-shot buttons stay down and take the given material.
 */
using UnityEngine;
using DG.Tweening;

public class SwitchAnim : MonoBehaviour
{
    [SerializeField] GameObject buttonTrigger;
    [SerializeField] float time;
    [SerializeField] float posY = 0.2f;
    SwitchFrag flag;
    bool hasMoved;

    //ここから色変更テンプレ
    [SerializeField] bool canRePush;
    [SerializeField] Renderer buttonRenderer;
    [SerializeField] Material material;

    void Start()
    {
        flag = buttonTrigger.GetComponent<SwitchFrag>();
    }

    // Update is called once per frame
    void Update()
    {
        if(canRePush == true)
        {
            if (flag.IsPushed())
            {
                // This is a yoyo with two loops: down posY in time seconds, then back up, taking 2
                // × time in all.
                buttonTrigger.transform.DOMoveY(-posY, time).SetRelative().SetLoops(2, LoopType.Yoyo);
                return;
            }
        }
        else
        {
            if (flag.IsPushed() && hasMoved == false)
            {
                // This is set first, so a one-shot button moves and changes material only once.
                hasMoved = true;
                buttonTrigger.transform.DOMoveY(-posY, time).SetRelative();
                buttonRenderer.material = material;
            }
        }
    }
}
