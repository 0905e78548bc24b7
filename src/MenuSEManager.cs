/*
 * Plays menu sound effects through one AudioSource: PlayMenuSound maps a MenuSE value to its
 * serialized clip, and PlaySE plays any clip it is given.
 */
using UnityEngine;

public enum MenuSE
{
    openMenu,
    closeMenu,
    click,
    click2,
    ng
}

public class MenuSEManager : MonoBehaviour
{
    [SerializeField] AudioSource audioSource;
    [SerializeField] AudioClip openMenuSound;
    [SerializeField] AudioClip closeMenuSound;
    [SerializeField] AudioClip clickSound;
    [SerializeField] AudioClip clickSound2;
    [SerializeField] AudioClip ngSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlayMenuSound(MenuSE menuSE)
    {
        // PlayOneShot lets clips overlap instead of cutting off a clip that is still playing; a
        // value outside the five cases plays nothing.
        switch (menuSE)
        {
            case MenuSE.openMenu:
                audioSource.PlayOneShot(openMenuSound);
                break;
            case MenuSE.closeMenu:
                audioSource.PlayOneShot(closeMenuSound);
                break;
            case MenuSE.click:
                audioSource.PlayOneShot(clickSound);
                break;
            case MenuSE.click2:
                audioSource.PlayOneShot(clickSound2);
                break;
            case MenuSE.ng:
                audioSource.PlayOneShot(ngSound);
                break;
        }
    }

    /// <summary>
    /// Uses the same AudioSource, so these clips share its volume and routing with the menu sounds.
    /// </summary>
    public void PlaySE(AudioClip se)
    {
        audioSource.PlayOneShot(se);
    }
}
