using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuButton : MonoBehaviour
{
    [SerializeField]GameObject menu;
    [SerializeField] Blur blur;
    [SerializeField] MenuSEManager menuSeMane;

    /// <summary>
    /// Static, so the value is shared by every menu button and stays set across scene loads.
    /// </summary>
    public static bool isMenuOpen; //メニューを開いているかどうか

    //実験
    public bool canOpenMenu = true;

    // Start is called before the first frame update
    void Start()
    {
        Scene scene = SceneManager.GetActiveScene();
        // The pause button is hidden in the scene named "Title".
        if(scene.name == "Title")
        {
            gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape) && canOpenMenu)
        {
            OpenMenu();
        }
    }

    public void OpenMenu()
    {
        menuSeMane.PlayMenuSound(MenuSE.openMenu);
        isMenuOpen = true; //メニューを開いたことにする。
        SceneSetting.playerObj.GetComponent<PlayerMoveNew>().enabled = false; //ポーズ中はプレイヤーが動かないようにする
        blur.BlurCamera(); //カメラをぼかす
        menu.SetActive(true); //メニューを表示する
        // Hides the open button itself, so Escape cannot trigger OpenMenu again while the menu is
        // showing.
        gameObject.SetActive(false); //メニューを開くボタンを閉まってからメニューを開けるようにする


    }
}
