/*
 * Moves the object it sits on and eases an orthographic camera's size toward targets picked by two
 * UI toggles. ZoomCam, ZoomCam2 and ResetCam set endPoint and currentZoom, then raise flag. Update
 * then lerps both each frame until flag is cleared.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewZoom : MonoBehaviour
{
	public Camera triCamera;
	
	public Toggle Zoom;
	public Toggle Zoom2;
	
	public Vector3 endPoint;
	
	public float zoomMin = 3500;
	public float zoomMax = 4500;
	public float moveMax = 4500;
	public float moveMax2 = 6500;
	
	public float currentZoom;
	public float duration = 20f;
	public bool flag;
 
	public void ZoomCam()
	{
		// Toggle off pulls back to z = -4500, with size zoomMin 3500.
		if(Zoom.isOn == false)
		{
			endPoint = new Vector3(0, 5000, -moveMax);
			currentZoom = zoomMin;
			flag = true;
		}		
		if(Zoom.isOn == true)
		{
			endPoint = new Vector3(0, 5000, 0);
			currentZoom = Variables.camMaxSize;
			flag = true;
		}		
	}
	
	public void ZoomCam2()
	{	
		if(Zoom2.isOn == true)
		{
			endPoint = new Vector3(0, 5000, -moveMax2);
			currentZoom = zoomMin;
			flag = true;
		}
		if(Zoom2.isOn == false)
		{
			endPoint = new Vector3(0, 5000, 0);
			currentZoom = Variables.camMaxSize;
			flag = true;		
		}		
	}
	
	public void ResetCam()
	{	
		Zoom.isOn = true;
		Zoom2.isOn = false;
		endPoint = new Vector3(0, 5000, 0);
		currentZoom = Variables.camMaxSize;
		flag = true;				
	}
 
	// Use this for initialization
	void Start ()
	{
		// Runs before camMaxSize is read for the starting size.
		SavedVariables.Load();
		triCamera.orthographicSize = Variables.camMaxSize;
		currentZoom = zoomMax; //startowe wysuniecie..strata czasu
		flag = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(flag == true)
		{
			// Compares only distances from the origin. With duration 20 at 60 fps, t is about
			// 0.33, so roughly a third of the gap closes each frame. Size eases only while this
			// check still fails.
			if(!Mathf.Approximately(transform.position.magnitude, endPoint.magnitude))
			{			
			transform.position = Vector3.Lerp(transform.position, endPoint, Time.deltaTime * duration);
			triCamera.orthographicSize = Mathf.Lerp(triCamera.orthographicSize, currentZoom, Time.deltaTime * duration);
			return;
			}			
		}
		if(flag == true)
		{
			if(Mathf.Approximately(gameObject.transform.position.magnitude, endPoint.magnitude))
			{
				flag = false;
			}
		}
	}
}
