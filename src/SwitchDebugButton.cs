/*
 * Each click flips the selected switch in both SwitchRecorder.switchDictRecorded and
 * switchDictNow, then shows the recorded value on the label.
 */
using TMPro;
using UnityEngine;

public enum switchEnum
{
    Light
}

public class SwitchDebugButton : MonoBehaviour
{
    public SwitchEnum switchEnum;

    [SerializeField] TextMeshProUGUI tmPro;
    
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClicked()
    {
        ChangeAreaSwitch(switchEnum);
        ChangeText(switchEnum);
    }

    private void ChangeAreaSwitch(SwitchEnum switchEnum)
    {
        // The two tables are negated separately, so if they held different values they still
        // differ afterwards.
        SwitchRecorder.switchDictRecorded[switchEnum] = !SwitchRecorder.switchDictRecorded[switchEnum];
        SwitchRecorder.switchDictNow[switchEnum] = !SwitchRecorder.switchDictNow[switchEnum];
    }

    private void ChangeText(SwitchEnum switchEnum)
    {
        tmPro.text =  SwitchRecorder.switchDictRecorded[switchEnum].ToString();
    }
}
