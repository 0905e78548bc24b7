using UnityEngine;

/// <summary>
/// Capsule version of the dissolve: hides the mesh, turns off the collider, plays the particles.
/// </summary>
public class DissolvingCapsule : MonoBehaviour
{
    [SerializeField] ParticleSystem particle;

    // Start is called before the first frame update
    void Start()
    {
        particle.Stop();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The GameObject stays active so the particle child can keep playing.
    /// </summary>
    public void PlayDissolveParticle()
    {
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        gameObject.GetComponent<CapsuleCollider>().enabled = false;
        particle.Play();
    }
}
