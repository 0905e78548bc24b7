using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Copies this scene's Inspector setting into the static so later scenes can read it.
/// </summary>
public class InformationSetter : MonoBehaviour
{
    [SerializeField] bool hasEndRoll = true;
    void Start()
    {
        GameInformation.hasEndRoll = hasEndRoll;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
