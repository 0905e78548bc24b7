using UnityEngine;


public class DestroyingSelf : MonoBehaviour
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
    /// Public so an animation event or UnityEvent can remove the object.
    /// </summary>
    public void DestroySelf()
    {
        Destroy(this.gameObject);
    }
}
