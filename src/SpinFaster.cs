/*
 * Spins the object. While searching, speed swings between -400 and 400 and is applied about
 * randSpin when spin is set. Otherwise the object turns about up at the current speed.
 */
using UnityEngine;

public class SpinFaster : MonoBehaviour
{
	public float speed = 10f;

	private bool isSpeedingUp;
	
	void Start()
	{
		randSpin = new Vector3(Random.Range (-2, 2), Random.Range (-2, 2), Random.Range (-2, 2));
		// This replaces the random vector, so randSpin ends up as up.
		randSpin = Vector3.up;
	}
	
	void Update()
	{
		if (Variables.isSearching) {
			
			if (!isSpeedingUp) {
				speed -= Time.deltaTime * 150f;
			}		
			if (isSpeedingUp) {
				speed += Time.deltaTime * 150f;
			}		
			// isSpeedingUp starts false, so a speed of 10 falls by 150 per second and passes -400
			// after about 2.7 seconds, then climbs again.
			if (speed > 400) {
				isSpeedingUp = false;
			}		
			if (speed < -400) {
				isSpeedingUp = true;
			}
			
			if (spin) {
				transform.Rotate(randSpin * speed * Time.deltaTime);		
			}
		}

		if (!Variables.isSearching) {
			// This keeps whatever speed the ramp left, so the turn may run in reverse.
			transform.Rotate(Vector3.up, speed * Time.deltaTime);
		}

				
	}

	Vector3 randSpin;

	public bool spin;
}
