using UnityEngine;
using System.Collections;

/// <summary>
/// Flashes the board toward red for 0.4 s when it is hit.
/// </summary>
public class HitRedBoard : MonoBehaviour
{
	public Color currentColor;
	public Renderer rend;
	public Color colorEnd = Color.red;
	public float duration = 0.2f;
	
	public bool flag;
	private float startTime;
	
	void Start()
	{
		rend = GetComponent<Renderer>();
		// The colour at startup is used as the base of the flash.
		currentColor = GetComponent<Renderer>().material.color;
		
	}
	
	void Update()
	{
		if (flag) {
			// Over 0.4 s from the hit with duration 0.2, t goes 0 to 1 and back to 0, so one full
			// pulse plays.
			float t = Mathf.PingPong(Time.time - startTime, duration) / duration;
			rend.material.color = Color.Lerp(currentColor, colorEnd, t);
		}
		
	}
	
	public void HitBoard()
	{
		StartCoroutine("GetRED");
		
	}
	
	IEnumerator GetRED()
	{
		
		startTime = Time.time;
		flag = true;
		
			
		yield return new WaitForSeconds(0.4f);
		
		// The last frame's lerp may stop short of the base colour, so it is set back here.
		flag = false;
		rend.material.color = currentColor;
		StopAllCoroutines();
		
		
		
		
	}
	
}
