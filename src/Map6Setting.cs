using UnityEngine;

public class Map6Setting : MonoBehaviour
{
    [SerializeField] private GameObject[] firstGameObjects;
    [SerializeField] private GameObject[] secondGameObjects;
    // Start is called before the first frame update
    void Start()
    {
        // Activates one of two object sets from the saved Light switch: the first when off, the
        // second when on. Neither set is deactivated here.
        if (!SwitchRecorder.switchDictNow[SwitchEnum.Light])
        {
            foreach (GameObject g in firstGameObjects)
            {
                g.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject g in secondGameObjects)
            {
                g.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
