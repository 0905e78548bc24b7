using UnityEngine;

/// <summary>
/// Copies only the colour of the given material onto this renderer's own material instance.
/// </summary>
public class ChangeMaterial : MonoBehaviour
{
    public Material material;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Renderer>().material.color = material.color;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
