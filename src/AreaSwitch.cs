/*
 * Each frame that switchFrag reports a push, this updates the shared SwitchRecorder.switchDictNow
 * entry for the configured switch and logs the new value. LadderChange is flipped, Fire is set on
 * and turns Light off, and any other switch is set on.
 */
using UnityEngine;

public class AreaSwitch: MonoBehaviour
{
    [SerializeField]
    private SwitchEnum switchEnum = default;
    [SerializeField]
    private SwitchFrag switchFrag= default;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if(switchFrag.IsPushed())
        {
               
               if(switchEnum==SwitchEnum.LadderChange)
                    {
                      // Flipping reads the current value first, so the key must already exist in
                      // switchDictNow.
                      SwitchRecorder.switchDictNow[switchEnum] = !SwitchRecorder.switchDictNow[switchEnum];
               
                    }
                    else if(switchEnum==SwitchEnum.Fire)
                    {
                      SwitchRecorder.switchDictNow[switchEnum] = true;
                      SwitchRecorder.switchDictNow[SwitchEnum.Light] = false;
               
                    }
                    else
                    {
                    SwitchRecorder.switchDictNow[switchEnum] = true;
                    }
                    Debug.Log("pushed");
                    Debug.Log(switchEnum + " : " +SwitchRecorder.switchDictNow[switchEnum].ToString());
               }
    }
}
