/*
 * Slides the object in a straight line toward mokutekiti at speed units per second, then disables
 * itself.
 */
using UnityEngine;

public class MovingBlock : MonoBehaviour
{
	public float speed;
	public Vector3 mokutekiti;

	private Vector3 mukivector;
	float absoluteValue;
	float i=0;

	// Use this for initialization
	void Start()
	{
		mukivector = mokutekiti - gameObject.transform.position;
		absoluteValue = Mathf.Sqrt(Mathf.Pow(mukivector.x, 2)
			+ Mathf.Pow(mukivector.y, 2)
			+ Mathf.Pow(mukivector.z, 2));
	}

	// Update is called once per frame
	void Update()
	{
		if(i <= absoluteValue)
        {
			gameObject.transform.position += mukivector / absoluteValue * Time.deltaTime * speed;
			// i sums the distance moved, so movement stops once it passes the start-to-target
			// length found in Start.
			i += Time.deltaTime * speed;
		}
        else
        {
			this.enabled = false;
        }

	}



}
