/*
 * Hides a rock and flings a set of fragments outward when PlayDissolveParticle is called, starting
 * a particle burst at the same moment. The particle is stopped at Start so it plays only on that
 * call.
 */
using DG.Tweening;
using UnityEngine;

public class Map1Dissolving : MonoBehaviour
{
    [SerializeField] private ParticleSystem particle;
    [SerializeField] private GameObject rock;
    [SerializeField] private GameObject[] gameObjects;
    [SerializeField] private float time;
    [SerializeField] private float posY;
    // Start is called before the first frame update
    void Start()
    {
        particle.Stop();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PlayDissolveParticle()
    {
        rock.GetComponent<MeshRenderer>().enabled = false;
        rock.GetComponent<SphereCollider>().enabled = false;

        foreach (GameObject g in gameObjects)
        {

            // Gives each fragment a random normalized direction in the XY plane. Each one travels
            // 30 units from where it stands while spinning 1000 degrees about Z over the same
            // time.
            var direction = new Vector3(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f), 0.0f).normalized;

            Debug.Log(direction);

            DOTween.Sequence()
                .Append(g.transform.DORotate(new Vector3(0, 0, 1000f), time, RotateMode.FastBeyond360))
                .Insert(0.0f,
                g.transform.DOMove(direction * 30, time)
                    .SetRelative()
                );
        }

        particle.Play();
    }
}
