/*
 * Every frame, sets the renderer's material colour between colorStart and colorEnd, taking
 * duration seconds each way and then reversing.
 */
using UnityEngine;

public class ColorChangeLerp : MonoBehaviour
{
	public Renderer rend;
	public Color colorStart = Color.red;
	public Color colorEnd = Color.yellow;
	public float duration = 15.0f;

	void Start()
	{
		rend = GetComponent<Renderer>();
	}




	void Update()
	{
		float t = Mathf.PingPong(Time.time, duration) / duration;
		rend.material.color = Color.Lerp(colorStart, colorEnd, t);
	}
}
