/*
 * While Variables.isSearching is true, moves the object along endPoint scaled by duration per
 * second. It also starts, on every such frame, a coroutine that destroys the object six seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class MoveOutIndex : MonoBehaviour
{

	
	public Camera mainCamera;
	
	
	public Vector3 endPoint;
		
	public float duration = 3f;
	
	public Vector3 pixel;
	
	
	
	void Start ()
	{
		

	}
	
	void Update ()
	{
	if (Variables.isSearching) {
			
			transform.Translate(endPoint * duration * Time.deltaTime);
			StartCoroutine("DestObj");
	
		}


	}
	
	IEnumerator DestObj()
	{
		yield return new WaitForSeconds(6);
		
		Destroy(gameObject);
		
	}
	
}
