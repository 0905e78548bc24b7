using UnityEngine;

public class map9Switch : MonoBehaviour
{
    [SerializeField] private SwitchFrag switchFrag;
    [SerializeField] private Dissolving rock;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame, so PlayDissolveParticle is called on each frame that IsPushed
        // returns true.
        if (switchFrag.IsPushed())
        {
            rock.PlayDissolveParticle();
        }
    }
}
