using UnityEngine;

public class PlayerChace : MonoBehaviour
{
    // Start is called before the first frame update
    GameObject playerObj;
    Vector3 playerPosition;
    Vector3 mukivector;
    float absoluteValue;//絶対値
    public float speed;

    void Start()
    {
        playerObj = GameObject.Find(SceneSetting.playerName);
    }

    // Update is called once per frame
    void Update()
    {
        playerPosition = playerObj.transform.position;
        mukivector = playerPosition - gameObject.transform.position;
        // Length of the vector to the player; dividing by it below gives a unit direction, so each
        // frame moves exactly speed units toward the player.
        absoluteValue = Mathf.Sqrt(Mathf.Pow(mukivector.x, 2f)+ Mathf.Pow(mukivector.y,2f)+ Mathf.Pow(mukivector.z, 2f));//絶対値を求める
        // Step size is per frame, not scaled by time, so chase speed depends on frame rate.
        gameObject.transform.position += (mukivector / absoluteValue) * speed;
    }
}
