using UnityEngine;

/// <summary>
/// Moves up by SpeedOfMoving every frame, so speed follows frame rate.
/// </summary>
public class MoveY : MonoBehaviour
{
    public float SpeedOfMoving = 0.05f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0f,SpeedOfMoving,0f);
    }
}
