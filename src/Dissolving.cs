using UnityEngine;

/// <summary>
/// Hides the sphere, turns off its collider and plays the dissolve particles.
/// </summary>
public class Dissolving : MonoBehaviour
{
    [SerializeField] ParticleSystem particle;
    // Start is called before the first frame update
    void Start()
    {
        // Particles are stopped at the start so they play only when dissolving.
        particle.Stop();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// With the collider off, the object can no longer be touched once it has dissolved.
    /// </summary>
    public void PlayDissolveParticle()
    {
       gameObject.GetComponent<MeshRenderer>().enabled=false;
       gameObject.GetComponent<SphereCollider>().enabled = false;
       particle.Play();
    }
}
