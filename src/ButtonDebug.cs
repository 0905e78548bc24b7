using UnityEngine;

public class ButtonDebug : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void DebugBottun()
    {
        Debug.Log("Button is clicked!");
    }
}
