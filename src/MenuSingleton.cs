using UnityEngine;

public class MenuSingleton : MonoBehaviour
{
    public static MenuSingleton instance;
    // Start is called before the first frame update
    void Awake()
    {
        // The first instance survives scene loads. Any later copy, such as from reloading its
        // scene, destroys itself.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(gameObject);
        }

    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
