/*
 * Moves this object toward endPoint each frame once RunClash sets the flag, and spawns a sparks
 * prefab from Resources on demand. Start copies the inspector points into private working copies.
 */
using UnityEngine;

public class MoveInOut : MonoBehaviour {

	public Vector3 endPoint;
	public Vector3 startPoint;

	private Vector3 startP;
	private Vector3 endP;

	public bool flag = true;
	public bool stopOnEnd;
	public float duration = 15f;


	// Use this for initialization
	void Start () {
		flag = false;
		startP = startPoint;
		endP = endPoint;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (flag == true) {
			if (!Mathf.Approximately(gameObject.transform.position.magnitude, endP.magnitude)) {
				gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, endP, Time.deltaTime * duration);
				return;
			}	
		}
		
		if (flag == true) {
			if (Mathf.Approximately(gameObject.transform.position.magnitude, endP.magnitude)) {
				// On arrival the target switches to startPoint, and RunClash sets it back to
				// endPoint.
				endP = startP;
				
			}
		}
	
	}

	public void RunClash(){
		flag = true;
		endP = endPoint;
	}

	public void RunSparks(){

		Instantiate(Resources.Load("Explos/TrophySparks", typeof(GameObject)));
		
	}
}
