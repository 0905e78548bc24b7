using UnityEngine;
using UnityEngine.SceneManagement;

public class ClearUI : MonoBehaviour
{
    [SerializeField] GameObject result;
    [SerializeField] GameObject title;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // R shows the result screen and Escape goes back to the title.
        if (Input.GetKeyDown(KeyCode.R))
        {
            MovetoResult();
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MovetoTitle();
        }
    }
    public void MovetoResult()
    {
        gameObject.SetActive(false);
        result.SetActive(true);
    }
    public void MovetoTitle()
    {
        gameObject.SetActive(false);
        SceneManager.LoadScene("Title");
    }
}
