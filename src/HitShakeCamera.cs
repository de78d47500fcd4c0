/*
 * Shakes this object around its starting position after a hit. ShakeCamera zooms the MainCamera
 * through ViewZoom and starts a coroutine that sets a shake radius from the hit power. Update then
 * moves the position toward random offsets for a time scaled by that power, and the coroutine
 * snaps the object back and clears the state.
 */
using UnityEngine;
using System.Collections;

public class HitShakeCamera : MonoBehaviour {
	public Vector3 startPoint;
	public Vector3 startP;
	public Vector3 endP;
	public Vector3 korektus;
	public float duration = 500f;
	public bool flag;
	public int hitPowerScale;



	// Use this for initialization
	void Start () {	

		startPoint = transform.position; //@camera-initial pozicío mentés//
		startP = transform.position;

		hitPowerScale = 0;

		flag = false;


	}
	
	// Update is called once per frame
	void Update () {

		// Random.Range takes integers here, so with hitPower 2 (scale 150) each x and z offset is
		// an integer in -150..149.
		korektus = new Vector3 (Random.Range(-hitPowerScale, hitPowerScale), 0, Random.Range(-hitPowerScale, hitPowerScale));

		endP = startP + korektus;

		if (flag == true) {
			if (!Mathf.Approximately(transform.position.magnitude, endP.magnitude)) {
				transform.position = Vector3.Lerp (transform.position, endP, Time.deltaTime * duration);
				return;
			}	
		}
		
		if (flag == true) {
			if (Mathf.Approximately(transform.position.magnitude, endP.magnitude)) {
				endP = startP + korektus;
				
			}

		}

	}
	
	public void ShakeCamera(int hitPower){

		GameObject mainCamera = GameObject.Find ("MainCamera");
		ViewZoom viewZoom = mainCamera.GetComponent<ViewZoom>();

		viewZoom.ZoomCam();
		
		StartCoroutine(ShakeOFF(hitPower));
	}

	IEnumerator ShakeOFF(int hitPower){

		hitPowerScale = hitPower * 75;

		
	
		flag=true; 

		// With hitPower 2, the shake lasts 0.2 seconds.
		yield return new WaitForSeconds(hitPower * 0.1f);


		transform.position = startPoint; //visszaíllítom az alaphelyzetbe//



		flag=false;

		hitPowerScale = 0;



		StopAllCoroutines();

	}



}
