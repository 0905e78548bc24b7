using UnityEngine;

/// <summary>
/// Holds only empty Unity callbacks; attaching it has no behaviour.
/// </summary>
public class Map10MoveTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
