/*
 * Builds a floor and a ceiling from the prefab in Awake, with 16 blocks each as children of the
 * given parents. Blocks sit one unit apart at x from -8 to 7. Floor blocks are at y 0 and tagged
 * Yuka; ceiling blocks are at y 9 and keep the prefab's tag.
 */
using UnityEngine;

public class StageEdit : MonoBehaviour
{
    public GameObject boxObjPrefab;
    public GameObject yukasObj;
    public GameObject tenjyousObj;
    void Awake()
    {
        // yuka make
        for(int i = 0;i < 16;i++){
            GameObject yuka =Instantiate(boxObjPrefab,yukasObj.transform);
            yuka.transform.position = new Vector3(-8 + i,0f,0f);
            yuka.tag = "Yuka";
        }
        // tenjou make
        for(int i = 0;i < 16;i++){
            GameObject tenjou =Instantiate(boxObjPrefab,tenjyousObj.transform);
            tenjou.transform.position = new Vector3(-8 + i,9f,0f);

        }
        
    }

    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
