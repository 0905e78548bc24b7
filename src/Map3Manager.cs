using UnityEngine;

/// <summary>
/// Shows one of two object sets at scene start depending on whether Fire is on.
/// </summary>
public class Map3Manager : MonoBehaviour
{
    [SerializeField] private GameObject[] firstGameObjects;
    [SerializeField] private GameObject[] secondGameObjects;

    // Start is called before the first frame update
    void Start()
    {

        // With Fire off the second set is hidden, with Fire on the first set; exactly one set
        // stays active.
        if (SwitchRecorder.switchDictNow[SwitchEnum.Fire] == false)
        {
            foreach (GameObject g in secondGameObjects)
            {
                g.SetActive(false);
            }
        }

        if (SwitchRecorder.switchDictNow[SwitchEnum.Fire] == true)
        {
            foreach(GameObject g in firstGameObjects)
            {
                g.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
