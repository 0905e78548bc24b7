using UnityEngine;

public class ResultUI : MonoBehaviour
{

    [SerializeField] GameObject clear;
    // Start is called before the first frame update
    void Start()
    {

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            ExitResult();
        }
    }

    /// <summary>
    /// Swaps the results panel for the clear panel; the R key does the same.
    /// </summary>
    public void ExitResult()
    {
        this.gameObject.SetActive(false);
        clear.SetActive(true);
    }
}
