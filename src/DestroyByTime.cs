/*
 * Destroys its own GameObject lifetime seconds after the component starts.
 */
using UnityEngine;

public class DestroyByTime : MonoBehaviour
{

	public float lifetime = 3f;

	void Start()
	{
		Destroy(gameObject, lifetime);
	}


}
