/*
 * Loads saved variables at scene start, then reacts to input and menu buttons that show an
 * activity indicator and load scenes by build index, or that open external reference pages in the
 * browser.
 */
using UnityEngine;

public class BossSceneController : MonoBehaviour {

	static bool isStartedOnce;

	// Use this for initialization
	void Start () {
		SavedVariables.Load();
	}


	// Update is called once per frame
	void Update () {

		// A five-finger touch reloads the current scene, once while the fingers stay down.
		if (Input.touchCount == 5 && isStartedOnce == false){
			Handheld.StartActivityIndicator();
			Application.LoadLevel(Application.loadedLevel);
		}
		// Set after the check so that the next frame compares against this frame's touch count.
		isStartedOnce = Input.touchCount == 5;

		// Escape, which is the Android back key, goes to scene 4, the same as enterCampaigns.
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Handheld.StartActivityIndicator();
			Application.LoadLevel(4);
		}
	}

	public void enterIndex(){
		Handheld.StartActivityIndicator();
		Application.LoadLevel(1);
	}

	public void enterCampaigns(){
		Handheld.StartActivityIndicator();
		Application.LoadLevel(4);
	}

	public void battleListURL(){
		Application.OpenURL("https://en.wikipedia.org/wiki/List_of_Napoleonic_battles");
	}

	public void marshalsListURL(){
		Application.OpenURL("https://en.wikipedia.org/wiki/List_of_Marshals_of_the_First_French_Empire");
	}

	public void battlePlansListURL(){
		Application.OpenURL("http://www.westpoint.edu/history/sitepages/napoleonic%20wars.aspx");
	}

	public void napoleonWikiURL(){
		Application.OpenURL("https://en.wikipedia.org/wiki/Napoleon");
	}


}
