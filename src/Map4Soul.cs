using UnityEngine;
using DG.Tweening;

public class Map4Soul : MonoBehaviour
{
    [SerializeField] private ParticleSystem particle;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // Only stops the particle; the object and trigger remain.
            particle.Stop();
        }
    }
}
