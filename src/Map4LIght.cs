using UnityEngine;
using DG.Tweening;
public class Map4LIght : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Light stays visible only if the Light switch was turned on earlier.
        if (SwitchRecorder.switchDictNow[SwitchEnum.Light] == false)
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
