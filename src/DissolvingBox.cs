using UnityEngine;

/// <summary>
/// 箱の消滅
/// </summary>
public class DissolvingBox : MonoBehaviour
{
    [SerializeField] ParticleSystem particleNow = default;
    [SerializeField] ParticleSystem particle = default;
   [SerializeField] BoxCollider box = default; 
    // Start is called before the first frame update
    void Start()
    {
        // This stops particle, but dissolving stops particleNow and never plays particle.
        particle.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PlayDissolveParticle()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        box.enabled = false;
        particleNow.Stop();
    }
}
