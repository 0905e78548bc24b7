/*
 * On the player's first entry, disables its own BoxCollider so it fires once. It then slides kabe
 * by posZ1 along z over time1, waits a fixed 8 seconds, and slides it by posZ2 over time2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class Map7gimmic : MonoBehaviour
{
    [SerializeField] GameObject kabe;
    public float posZ1;
    public float posZ2;
    public float time1;
    public float time2;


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
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("wall");
        }
    }

    IEnumerator wall()
    {
        gameObject.GetComponent<BoxCollider>().enabled = false;
        kabe.transform.DOMoveZ(posZ1, time1).SetRelative().SetEase(Ease.Linear);
        // The wait is not tied to time1, so a time1 above 8 makes the two moves overlap.
        yield return new WaitForSeconds(8f);
        kabe.transform.DOMoveZ(posZ2, time2).SetRelative().SetEase(Ease.Linear);
        yield return null;
    }
}
