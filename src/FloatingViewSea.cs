/*
 * While Variables.isVibrationON is 1, drifts the object back and forth. It first moves to startP
 * plus korektus, then back to startP, then to startP plus korektus plus a random x and z offset. A
 * target counts as reached when the object's vector length approximately equals the target's
 * length, not its position.
 */
using UnityEngine;

public class FloatingViewSea : MonoBehaviour
{
	public Vector3 startPoint;
	public Vector3 startP;
	public Vector3 endP;
	public Vector3 korektus;


	public bool flag;



	public float duration = 1.0f;
	
	
	void Start()
	{
		startPoint = gameObject.transform.position;

		startP = gameObject.transform.position;

		flag = false;
	

		endP = startP + korektus;

	
	}
	
	void Update()
	{
	
	
		if (Variables.isVibrationON == 1) {
						flag = true;
				}

		if (Variables.isVibrationON == 0) {
						flag = false;
				}
		
		if (flag) {
		if ((!Mathf.Approximately (transform.position.magnitude, (endP).magnitude))) {
						transform.position = Vector3.MoveTowards (transform.position, endP, Time.deltaTime * duration);
				}
		else if ((Mathf.Approximately (transform.position.magnitude, (endP).magnitude))) {
			endP = startP;
			
			
		}
		}
		
		
		
		if (flag) {
		if ((Mathf.Approximately (transform.position.magnitude, (endP).magnitude)) && endP==startP) {
				


				// Integer Range excludes the upper bound, so each offset is -100 to 99.
				Vector3 random = new Vector3(Random.Range (-100, 100),0, Random.Range (-100, 100));



				endP = startP + korektus + random;
		
		}
		}
		
	}

}
