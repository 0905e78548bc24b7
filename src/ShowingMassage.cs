using UnityEngine;
using TMPro;

public class ShowingMassage : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI text;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Shows the text object only after its text is set, so it never appears with the old message.
    /// </summary>
    public void ShowText(string massage)
    {
        text.text = massage;
        text.gameObject.SetActive(true);
    }
}
