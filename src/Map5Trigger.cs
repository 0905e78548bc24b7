/*
 * On the first Player contact, springs a trap: shows the rock, pushes the needles out, switches
 * music, then removes the trigger so it fires only once.
 */
using UnityEngine;
using DG.Tweening;

public class Map5Trigger : MonoBehaviour
{
    
    [SerializeField] private GameObject rock;
    [SerializeField] private GameObject wallNeedles;
    [SerializeField] private GameObject[] yNeedles;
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
        if(other.tag == "Player")
        {
            rock.SetActive(true);
            // Relative moves: the wall needles slide 3 units along X and each floor needle 2 units
            // up, all in 0.5 s.
            wallNeedles.transform.DOMoveX(3f, 0.5f).SetRelative();
            foreach (GameObject g in yNeedles)
            {
                g.transform.DOMoveY(2f, 0.5f).SetRelative();
            }

            SceneSetting.soundManager.GetComponent<Music>().ChangeMusic(1, 0.5f, 0.5f);
            Destroy(gameObject);
        }
    }
}
