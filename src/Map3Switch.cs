using UnityEngine;

/// <summary>
/// On a press, shows and hides the listed objects and turns the Light switch on.
/// </summary>
public class Map3Switch : MonoBehaviour
{
    [SerializeField] private GameObject[] setActiveObjects;
    [SerializeField] private SwitchFrag frag;
    [SerializeField] private GameObject[] notSetActiveObject;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (frag.IsPushed())
        {
            foreach (GameObject g in setActiveObjects)
            {
                g.SetActive(true);
            }

            foreach (GameObject g in notSetActiveObject)
            {
                g.SetActive(false);
            }

            // Only ever sets Light true; nothing here turns it back off.
            SwitchRecorder.switchDictNow[SwitchEnum.Light] = true;
        }
    }
}
