using UnityEngine;

/// <summary>
/// Two-lamp signal; each call lights one lamp and sets the other to black.
/// </summary>
public class ColorLight : MonoBehaviour
{
    [SerializeField] Material green = default;
    [SerializeField] Material red = default;
    [SerializeField] Material black = default;
    [SerializeField] Renderer greenLamp = default;
    [SerializeField] Renderer redLamp = default;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void TurnOnGreen()
    {
        greenLamp.material = green;
        redLamp.material = black;
    }

    public void TurnOnRed()
    {
        greenLamp.material = black;
        redLamp.material = red;
    }
}
