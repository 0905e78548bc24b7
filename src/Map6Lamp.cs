using UnityEngine;

public class Map6Lamp : MonoBehaviour
{
    [SerializeField] private ColorLight colorLight;
    // Start is called before the first frame update
    void Start()
    {
        // The lamp color follows the saved LadderChange switch: green when on, red when off.
        if (SwitchRecorder.switchDictNow[SwitchEnum.LadderChange])
        {
            colorLight.TurnOnGreen();
        }
        else
        {
            colorLight.TurnOnRed();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
