using UnityEngine;

/// <summary>
/// Inspector data for a move point, read by SceneMoveManager when the player enters its trigger.
/// </summary>
public class SceneMovePlace : MonoBehaviour
{
    public Vector3 afterMovedPosition;
    public string afterMovedScene;
    public SceneMoveDirection direction;
    public bool footSE;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
