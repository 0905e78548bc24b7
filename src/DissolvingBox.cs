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
        // The dissolve particles are stopped at the start so they play only when dissolving.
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
        particle.Play();
    }
}
