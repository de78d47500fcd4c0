using UnityEngine;
 
public class TransformPosition : MonoBehaviour
{

	//Movement offset
	public Vector3 nowyVektor;
	//Movement speed
	public float duration = 10f;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The target moves with the object, so it never arrives. Speed is nowyVektor * duration
		// per second, so (1,0,0) with 10 gives 10 units/s.
		transform.position = Vector3.Lerp(this.gameObject.transform.position,
		                                  gameObject.transform.position + nowyVektor,
		                                  Time.deltaTime * duration);
	}
}
