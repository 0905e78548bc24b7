using UnityEngine;

public class TitleConfig : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Opens the title panel and the main menu at once.
    /// </summary>
    public void OnClickTitleConfigButton()
    {
        TitleSetting.menuSetting.SetActiveMenuObject(MenuObject.titlePanel,true);
        TitleSetting.menuSetting.SetActiveMenuObject(MenuObject.mainMenu,true);

    }
}
