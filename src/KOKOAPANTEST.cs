using UnityEngine;

public class KOKOAPANTEST : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Logs once per press of the Left binding.
        if (KeyManager.GetKeyDown(Command.Left))
        {
            Debug.Log("RRRRR");
        }

    }

    public void DebugMasage()
    {
        Debug.Log("debug!");
    }
}
