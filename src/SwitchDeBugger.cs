/*
 * At Start, writes the five inspector booleans into SwitchRecorder.switchDictNow, overwriting the
 * switch values held until then. Other Start methods that read them, such as Map4Switch's, may run
 * before this one unless script execution order is set.
 */
using UnityEngine;

public class SwitchDeBugger : MonoBehaviour
{
    [SerializeField] bool isLightTrue;
    [SerializeField] bool isLadderChangeTrue;
    [SerializeField] bool isLadderTrue;
    [SerializeField] bool isJumpTrue;
    [SerializeField] bool isFireTrue;

    void Start()
    {
        SwitchRecorder.switchDictNow[SwitchEnum.Light] = isLightTrue;
        SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = isLadderChangeTrue;
        SwitchRecorder.switchDictNow[SwitchEnum.Ladder] = isLadderTrue;
        SwitchRecorder.switchDictNow[SwitchEnum.Jump] = isJumpTrue;
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = isFireTrue;
    }

    void Update()
    {
        
    }
}
