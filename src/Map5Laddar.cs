using UnityEngine;

public class Map5Laddar : MonoBehaviour
{
    [SerializeField] private bool isPit;
    // Start is called before the first frame update
    void Start()
    {

        // Hides itself when isPit equals the Ladder switch, so of a pit and a non-pit copy only
        // one stays.
        if (isPit == SwitchRecorder.switchDictNow[SwitchEnum.Ladder])
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
