/*
 * Gives the camera a random solid background colour from a fixed palette when it starts, and
 * ChangeColor rolls a new one on demand.
 */
using UnityEngine;

public class ColorCameraBackground : MonoBehaviour {

	
	private Camera camera;
	// Use this for initialization
	void Start () {

		camera = GetComponent<Camera>();

		// The background colour is shown only when the camera clears to a solid colour.
		camera.clearFlags = CameraClearFlags.SolidColor;

		// Range(1, 9) yields 1 to 8, and 8 falls into the last branch, which repeats the first
		// colour, so that colour comes up 2 times in 8.
		int rndBackground = Random.Range(1, 9);
		if (rndBackground == 1) {camera.backgroundColor = new Color32(26, 110, 52, 255);}
		if (rndBackground == 2) {camera.backgroundColor = new Color32(26, 31, 67, 255);}
		if (rndBackground == 3) {camera.backgroundColor = new Color32(178, 124, 27, 255);}
		if (rndBackground == 4) {camera.backgroundColor = new Color32(63, 107, 75, 255);}
		if (rndBackground == 5) {camera.backgroundColor = new Color32(20, 31, 96, 255);}
		if (rndBackground == 6) {camera.backgroundColor = new Color32(130, 156, 70, 255);}
		if (rndBackground == 7) {camera.backgroundColor = new Color32(19, 64, 58, 255);}
		if (rndBackground >= 8) {camera.backgroundColor = new Color32(26, 110, 52, 255);}
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// This uses the camera found in Start, so it must only be called after Start has run; its roll
	/// and palette match Start.
	/// </summary>
	public void ChangeColor()
	{
		int rndBackground = Random.Range(1, 9);
		if (rndBackground == 1) {camera.backgroundColor = new Color32(26, 110, 52, 255);}
		if (rndBackground == 2) {camera.backgroundColor = new Color32(26, 31, 67, 255);}
		if (rndBackground == 3) {camera.backgroundColor = new Color32(178, 124, 27, 255);}
		if (rndBackground == 4) {camera.backgroundColor = new Color32(63, 107, 75, 255);}
		if (rndBackground == 5) {camera.backgroundColor = new Color32(20, 31, 96, 255);}
		if (rndBackground == 6) {camera.backgroundColor = new Color32(130, 156, 70, 255);}
		if (rndBackground == 7) {camera.backgroundColor = new Color32(19, 64, 58, 255);}
		if (rndBackground >= 8) {camera.backgroundColor = new Color32(26, 110, 52, 255);}
	}
}
