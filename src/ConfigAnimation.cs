/*
 * Drives the config menu panel: it opens the sound or key sub-panel, closes the menu, and triggers
 * a respawn. Opening a sub-panel and closing both set the Animator's willBeClosed trigger.
 * Disappear, AppearMenuButton and SetBool are public so the animation can call them. Outside the
 * Title scene, closing also unblurs the camera, shows the menu button through the menu Animator,
 * and gives movement back to the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ConfigAnimation : MonoBehaviour
{
    [SerializeField] GameObject menuButton;
    [SerializeField] Animator menu;
    [SerializeField] GameObject sound;
    [SerializeField] GameObject key;
    Animator animSelf;
    [SerializeField] RespornButton menuObj;
    [SerializeField] GameObject respornButton;
    [SerializeField] Blur blur;
    [SerializeField] MenuSEManager seMane;
    [SerializeField] GameObject panel;
    // Start is called before the first frame update
    void Start()
    {

        animSelf = gameObject.GetComponent<Animator>();
        // The title scene has no player to respawn, so that button is hidden there.
        if (SceneManager.GetActiveScene().name == "Title")
        {
            respornButton.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OpenSoundConfig()
    {
        
        WillBeClosed();

        seMane.PlayMenuSound(MenuSE.openMenu);
        sound.SetActive(true);


    }
    public void OpenKeyConfig()
    {
        WillBeClosed();
        seMane.PlayMenuSound(MenuSE.openMenu);
        key.SetActive(true);
        
    }
    public void Resporn()
    {
        // The menu is closed before SummonTrap, so the blur, the movement and the open flag are
        // already reset when the trap is summoned.
        CloseMenu();
        menuObj.SummonTrap();
    }
    public void CloseMenu()
    {
        seMane.PlayMenuSound(MenuSE.closeMenu);
        if (SceneManager.GetActiveScene().name != "Title")
        {
            blur.UnBlurCamera();
            menu.SetBool("willAppearMenuButton", true);
            SceneSetting.playerObj.GetComponent<PlayerMoveNew>().enabled = true;
        }
        
        panel.SetActive(false);
        // Other code reads this static flag to know whether the menu is shut.
        MenuButton.isMenuOpen = false;
        WillBeClosed();
    }
    public void WillBeClosed()//アニメーションが終わった時点で動作
    {
        
        animSelf.SetTrigger("willBeClosed");
    }
    public void Disappear()
    {

        gameObject.SetActive(false);
    }
   public void AppearMenuButton()
   {
        menuButton.SetActive(true);
   }
   public void SetBool(bool willAppearMenuButton)
   {
        menu.SetBool("willAppearMenuButton", willAppearMenuButton);
   }
}
