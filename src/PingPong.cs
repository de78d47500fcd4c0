/*
 * When the saved money is 0, pulses the object's scale between its current size and (1.2, 1.2, 1),
 * then Vector3.one. It moves 0.5 units of vector length per second. A target counts as reached
 * when the scale's vector length approximately matches the target's.
 */
using UnityEngine;

public class PingPong : MonoBehaviour
{

	public Vector3 current_scale;
	public Vector3 target_scale;
	public Vector3 back_scale;
		
	public bool flag;
	
	public float duration = 0.05f;
	
	
	void Start()
	{
		SavedVariables.Load ();
		

		current_scale = new Vector3(1.2f,1.2f,1f);

		
		back_scale = Vector3.one;
		
		target_scale = new Vector3(1.2f,1.2f,1f);


		// Load has run just above, so playerMoney holds the saved value here.
		if (Variables.playerMoney == 0) {
						flag=true;
				}
		
		
	}
	
	void Update()
	{

		if(flag)
		{
			if ((!Mathf.Approximately (transform.localScale.magnitude, (target_scale).magnitude))) {
				transform.localScale = Vector3.MoveTowards(transform.localScale, target_scale, Time.deltaTime * 0.5f);

			}
			else if ((Mathf.Approximately (transform.localScale.magnitude, (target_scale).magnitude))) {
				target_scale = back_scale;

			}
		}
		
		
		
		if(flag)
		{
		if ((Mathf.Approximately (transform.localScale.magnitude, (target_scale).magnitude)) && target_scale == back_scale) {
				target_scale = current_scale;	
				

			}
		}

		
		
		
	}
	
}
