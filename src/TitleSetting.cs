using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Hides the in-game menu items on the title screen and shares the menu for other scripts.
/// </summary>
public class TitleSetting : MonoBehaviour
{
    public static MenuSetting menuSetting;
    // Start is called before the first frame update
    void Start()
    {
        menuSetting = GameObject.FindWithTag("Menu").GetComponent<MenuSetting>();
        menuSetting.SetActiveMenuObject(MenuObject.resporn,false);
        menuSetting.SetActiveMenuObject(MenuObject.menuButton,false);
        menuSetting.SetActiveMenuObject(MenuObject.timeText,false);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
