using UnityEngine;

public class Map6LadderChanger : MonoBehaviour
{
    [SerializeField] private bool isToMap1;

    // Start is called before the first frame update
    void Start()
    {
        // Hides this object when LadderChange equals isToMap1, leaving only the other variant.
        if(SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] == isToMap1)
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
