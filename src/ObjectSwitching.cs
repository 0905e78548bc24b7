using UnityEngine;

/// <summary>
/// Turns on whenTrue or whenFalse from the switch state at Start; it never turns either one off.
/// </summary>
public class ObjectSwitching : MonoBehaviour
{
    [SerializeField] SwitchEnum switchEnum;
    [SerializeField] GameObject whenTrue = default;
    [SerializeField] GameObject whenFalse = default;
    // Start is called before the first frame update
    void Start()
    {
       
        // Both objects should be inactive in the scene, since this only ever activates one of
        // them.
        if(SwitchRecorder.switchDictNow[switchEnum])
        {
            whenTrue.SetActive(true);
        }
        if(!SwitchRecorder.switchDictNow[switchEnum])
        {
            whenFalse.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
