using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class TestUIAni : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{

    [SerializeField] GameObject ui;
    public void OnPointerEnter(PointerEventData eventData)
    {
        
    }
    public void OnPointerExit(PointerEventData eventData)
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        // Moves to a world position over five seconds as soon as the object starts.
        ui.transform.DOMove(new Vector3(100, 0, 0), 5);


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
