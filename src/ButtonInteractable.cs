using UnityEngine;

public class ButtonInteractable : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Forces the Button on this object interactable at start, whatever the scene saved.
		gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
