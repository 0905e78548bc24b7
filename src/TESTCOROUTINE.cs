using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Logs at the start, then again after one second and after two seconds.
/// </summary>
public class TESTCOROUTINE : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Test());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator Test(){
        Debug.Log("start coroutine");
        yield return new WaitForSeconds(1);
        Debug.Log("...1");
        yield return new WaitForSeconds(1);
        Debug.Log("...2");
    }
}
