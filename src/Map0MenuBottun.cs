using UnityEngine;

/// <summary>
/// Shows the menu button when this scene starts, undoing the door hiding it.
/// </summary>
public class Map0MenuBottun : MonoBehaviour
{
    MenuSetting menuSetting;
    // Start is called before the first frame update
    void Start()
    {        
        menuSetting = GameObject.FindWithTag("Menu").GetComponent<MenuSetting>();
        menuSetting.SetActiveMenuObject(MenuObject.menuButton, true);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
