using UnityEngine;

/// <summary>
/// Two-finger pinch zoom for triCamera.
/// </summary>
public class PinchToZoom : MonoBehaviour
{
	
	public Camera triCamera;
	
	public float perspectiveZoomSpeed = .5f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = .5f;        // The rate of change of the orthographic size in orthographic mode.
	
	public float minZoom = 500;     
	public float maxZoom = 3000;  
	
	void Update()
	{
		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			// If the camera is orthographic...
			if (triCamera.orthographic)
			{
				// ... change the orthographic size based on the change in distance between the touches.
				triCamera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
				
				// Make sure the orthographic size never drops below zero.
				triCamera.orthographicSize = Mathf.Max(triCamera.orthographicSize, 0.1f);
			}
			else
			{
				// Otherwise change the field of view based on the change in distance between the touches.
				triCamera.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
				
				// Clamp the field of view to make sure it's between 0 and 180.
				triCamera.fieldOfView = Mathf.Clamp(triCamera.fieldOfView, 0.1f, 179.9f);
			}




			// These limits apply to orthographicSize even when the camera is in perspective mode.
			// Near 500 and 3000 they override the 0.1 floor above.
			if (triCamera.orthographicSize < minZoom) 
			{
				triCamera.orthographicSize=minZoom;
			}
			
			if (triCamera.orthographicSize > maxZoom)
			{
				triCamera.orthographicSize=maxZoom;
			}
		}
		

	}
}
