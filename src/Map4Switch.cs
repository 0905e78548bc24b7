/*
 * Each press of the lever switch flips the LadderChange switch, plays the lever animation in that
 * direction and turns the light green for on and red for off. Start restores the lever angle and
 * light from the stored value when the scene loads.
 */
using UnityEngine;

public class Map4Switch : MonoBehaviour
{
    [SerializeField] private SwitchFrag switchFrag;
    [SerializeField] private GameObject fire1;
    [SerializeField] private GameObject fire2;
    [SerializeField] private LeverAnimation leverAnimation;
    [SerializeField] private GameObject lever;
    [SerializeField] private ColorLight colorLight;

    // Start is called before the first frame update
    void Start()
    {
        if (SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] == true)
        {
            // Turns the lever straight to its end angle without animating, so it matches a value
            // left by an earlier toggle.
            lever.transform.Rotate(new Vector3(0, 0, leverAnimation.moveAngle));
            colorLight.TurnOnGreen();
        }
        else
        {
            colorLight.TurnOnRed();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (switchFrag.IsPushed())
        {
            // This runs on every press, before the switch value flips.
            ChangeFireMove();

            if (SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] == false)
            {
                SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = true;

                leverAnimation.PlayAnim(true);
                
                colorLight.TurnOnGreen();
            }
            else
            {
                leverAnimation.PlayAnim(false);
                
                SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = false;
                
                colorLight.TurnOnRed();
            }
        }
    }

    void ChangeFireMove()
    {
        Debug.Log("よばれた");

        // fire1's children dissolve only while fire2 is still inactive. After the first press
        // fire2 is active, so later presses leave fire1 alone.
        if (fire2.activeSelf == false) DissolveFire(fire1);

        fire2.SetActive(true);

        Debug.Log("炎の動きが変わった!!");
    }

    void DissolveFire(GameObject fire1)
    {
        foreach (Transform child in fire1.transform)
        {
            // Each direct child of fire1 is expected to carry a DissolvingBox component.
            child.gameObject.GetComponent<DissolvingBox>().PlayDissolveParticle();
        }
    }
}
