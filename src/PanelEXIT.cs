using UnityEngine;

/// <summary>
/// Exit confirmation panel: cancel closes the panel, confirm goes to the index scene.
/// </summary>
public class PanelEXIT : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void cancelEXIT()
	{

	
		// Only the panel object is removed. The scene stays loaded.
		Destroy (gameObject);
		
	}
	
	public void enterIndex()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(1);
	}
}
