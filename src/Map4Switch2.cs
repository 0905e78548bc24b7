/*
 * Each push reported by the SwitchFrag flips the LadderChange flag in
 * SwitchRecorder.switchDictNow, playing the lever animation and lighting green when turning on or
 * red when turning off. Start restores the lever and light from the stored flag.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Map4Switch2 : MonoBehaviour
{
    [SerializeField] private GameObject[] gameObjects1;
    [SerializeField] private GameObject[] gameObjects2;
    [SerializeField] private SwitchFrag frag;
    [SerializeField] private LeverAnimation leverAnimation;
    [SerializeField] private GameObject lever;
    [SerializeField] private ColorLight colorLight;

    private void Start()
    {
        // When the flag is already set, the lever is rotated straight to moveAngle without
        // animating, so its pose matches the stored state.
        if (SwitchRecorder.switchDictNow[SwitchEnum.LadderChange])
        {
            //初始化
            lever.transform.Rotate(new Vector3(0, 0, leverAnimation.moveAngle));
            colorLight.TurnOnGreen();
        }
        else
        {
            colorLight.TurnOnRed();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (frag.IsPushed())
        {
            // These loops run on every push in either direction, so gameObjects1 is hidden and
            // gameObjects2 shown even when the flag turns off.
            foreach (var i in gameObjects1)
            {
                i.SetActive(false);
            }

            foreach (var g in gameObjects2)
            {
                g.SetActive(true);
            }

            if (!SwitchRecorder.switchDictNow[SwitchEnum.LadderChange])
            {
                SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = true;
                leverAnimation.PlayAnim(true);
                colorLight.TurnOnGreen();
            }
            else
            {
                leverAnimation.PlayAnim(false);
                SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = false;
                colorLight.TurnOnRed();
            }
        }
    }
}
