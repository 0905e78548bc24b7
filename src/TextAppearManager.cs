/*
 * Activates the UI objects one by one, each after its flowTime delay measured from the previous
 * one, and disables itself after the last.
 */
using UnityEngine;
using TMPro;

public class TextAppearManager : MonoBehaviour
{
    [SerializeField] GameObject[] UI;
    [SerializeField] float[] flowTime;
    float time;
    int n;
    // Start is called before the first frame update
    void Start()
    {
        time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        if(time >= flowTime[n])
        {
            time -= flowTime[n];
            UI[n].SetActive(true);
            n++;
        }

        // Zeroing the delays makes the remaining objects appear one per frame.
        if(Input.anyKeyDown)
        {
            for (int i = 0; i < flowTime.Length; i++)
            {
                flowTime[i] = 0;
            }
        }

        if(n >= flowTime.Length)
        {
            this.enabled = false;
        }
    }
}
