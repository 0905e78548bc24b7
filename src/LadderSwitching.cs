using UnityEngine;

/// <summary>
/// Shows one of the two ladders from the Ladder switch state at scene start.
/// </summary>
public class LadderSwitching : MonoBehaviour
{
    public  static bool IsLadderSwitch;
    [SerializeField] GameObject LadderBefore = default;
    [SerializeField] GameObject LadderAfter = default;
    // Start is called before the first frame update
    void Start()
    {
        // Reads the live state once at Start, so later changes are seen only after a reload.
        if(SwitchRecorder.switchDictNow[SwitchEnum.Ladder])
        {
            LadderBefore.SetActive(false);
        }
        if(!SwitchRecorder.switchDictNow[SwitchEnum.Ladder])
        {
            LadderAfter.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
