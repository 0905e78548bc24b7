using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Suiside : MonoBehaviour
{
    [SerializeField] float time;
    [SerializeField] bool isStartingOnAwake = true;
    // Start is called before the first frame update
    void Start()
    {
        if(isStartingOnAwake)
        DestroySelf();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Destroys this object once time seconds have passed; calling it twice starts two timers.
    /// </summary>
    public void DestroySelf()
    {
        StartCoroutine(DestroySelfCoroutine());
    }

    IEnumerator DestroySelfCoroutine()
    {
        // Scaled time, so a time scale of zero holds the object in place.
        yield return new WaitForSeconds(time);
        Destroy(gameObject);
    }
}
