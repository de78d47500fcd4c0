using UnityEngine;

public class TapZoomMoveCam : MonoBehaviour
{
	public Vector3 endPoint;
	float z;
 
	public float zakresX = 700f;
	public float zakresZ = 700f;
 
	public float smooth = 3f;
	public bool  flag = true;
 
	Vector3 hit_position = Vector3.zero;
	Vector3 current_position = Vector3.zero;
	Vector3 camera_position = Vector3.zero;
 
	// Use this for initialization
	void Start ()
	{
		Input.simulateMouseWithTouches = true;
	}

	// Update is called once per frame
	void Update ()
	{
		// Store the press point and camera position, so every drag frame offsets from the start of
		// the drag, not from the last frame.
		if ( Input.GetMouseButtonDown(0) ) {
			hit_position = Input.mousePosition;
			camera_position = gameObject.transform.position;
		}
 
		if ( Input.GetMouseButton(0) ) {
			// Drags only count in the left 80% of the screen. On a 1000 px width, x must be under
			// 800.
			if(Input.mousePosition.x < Screen.width * 0.8f){
				current_position = Input.mousePosition;
				flag = true;
				LeftMouseDrag();
			}
		}

		if(flag == true)
		{
			if(!Mathf.Approximately(gameObject.transform.position.magnitude, endPoint.magnitude))
			{
				gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, endPoint, Time.deltaTime * smooth);
			}
			else
				flag = false;
				
		}
	}

	void LeftMouseDrag()
	{
		// From the Unity3D docs: "The z position is in world units from the camera."  In my case I'm using the y axis as height
		// with my camera facing back down the y axis.  You can ignore this when the camera is orthograhic.
		current_position.z = hit_position.z = camera_position.y;
 
		// Get direction of movement.  (Note: Don't normalize, the magnitude of change is going to be Vector3.Distance(current_position-hit_position)
		// anyways.  
		Vector3 direction = Camera.main.ScreenToWorldPoint(current_position) - Camera.main.ScreenToWorldPoint(hit_position);
 
		// Invert direction to that terrain appears to move with the mouse.
		direction = direction * -1;
 
		Vector3 position = camera_position + direction;
 
		// Outside ±zakresX / ±zakresZ the move is dropped, and the camera stays put.
		if( position.x < zakresX && position.x > -zakresX && position.z < zakresZ && position.z > -zakresZ)
		{
			transform.position = position;
		}
	}
}
