/*
 * Once RunTime.isRaceStarted is 1, moves the object toward negative x. Speed grows each frame by a
 * gain that depends on the x band: above -100, -100 to -200, -200 to -300, and -300 to -450. Past
 * -450 speed drops fast and is clamped at 0. Each band's power and acceleration are rolled in
 * Start, so each racer differs.
 */
using UnityEngine;

public class RaceEngine : MonoBehaviour
{
	
	public Vector3 RaceVector;
	public Vector3 stopping;
	public float RaceSpeed;
	public float Accel = 0.2f;
	public float Power = 10.1f;
	 public float NitroPower = 10.1f;
	public float NitroAccel = 0.6f;
		public float NitroPower2 = 10.1f;
	public float NitroAccel2 = 0.6f;
	public float FinishPower = 10.1f;
	public float FinishAccel = 0.6f;
	
	// Use this for initialization
	void Start()
	{
		RaceVector = Vector3.zero;
		RaceSpeed = 0;
		
		// Integer Range excludes the upper bound, e.g. Accel is 0.50 to 0.59 and Power 5.5 to 5.9.
		Accel = Random.Range (50, 60)*0.01f;
		Power = Random.Range (55, 60)*0.1f;
		NitroAccel = Random.Range (30, 60)*0.01f;
		NitroPower = Random.Range (40, 50)*0.1f;
		NitroAccel2 = Random.Range (20, 60)*0.01f;
		NitroPower2 = Random.Range (40, 50)*0.1f;
		FinishAccel = Random.Range (0, 100)*0.01f;
		FinishPower = Random.Range (0, 100)*0.1f;
		
		
		
		
	}
	
	// Update is called once per frame
	void Update()
	{
		stopping.x =transform.position.x;
		
		if (RunTime.isRaceStarted == 1) {
			
			if(stopping.x > -100)
			{
				
				// Lerp clamps its t, which here is Accel times seconds since startup, at 1. Once t
				// reaches 1 the gain per frame is Power times deltaTime, e.g. 5.5 at 60 fps adds
				// about 0.09.
				RaceSpeed += Mathf.Lerp(0f, Power * Time.deltaTime, Accel * Time.time);
			}
			
			
			if(stopping.x < -100 && stopping.x > -200)
			{
				RaceSpeed += Mathf.Lerp(0f, NitroPower * Time.deltaTime, NitroAccel * Time.time);
			}
			
			if(stopping.x < -200 && stopping.x > -300)
			{
				RaceSpeed += Mathf.Lerp(0f, NitroPower2 * Time.deltaTime, NitroAccel2 * Time.time);
			}
			
			
			if(stopping.x < -300 && stopping.x > -450)
			{
				
				RaceSpeed += Mathf.Lerp(0f, FinishPower * Time.deltaTime, FinishAccel * Time.time);
			}
			
			if(stopping.x < -450)
			{
				RaceSpeed-= Mathf.Lerp (0f, 50 * Power * Time.deltaTime, 50 * Accel * Time.time);
			}
			
			
			if(RaceSpeed < 0)
			{
				RaceSpeed = 0;
			}
			
			RaceVector = new Vector3(-RaceSpeed, 0,0);
			
			// The displacement is speed times 0.125 per second, along negative x.
			transform.Translate(RaceVector *0.125f * Time.deltaTime);
		}
	}
}
