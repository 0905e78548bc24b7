/*
 * Activates setActiveObject when the switch is pressed, and later presses leave it active.
 */
using UnityEngine;

public class SwitchSetActive : MonoBehaviour
{
    [SerializeField] private SwitchFrag switchFrag;

    [SerializeField] private GameObject setActiveObject;

    void Start()
    {

    }

    void Update()
    {
        if (switchFrag.IsPushed())
        {
            setActiveObject.SetActive(true);

        }
    }
}
