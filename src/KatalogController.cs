/*
 * Scene controller that loads saved data on start and switches scenes by build index. Switches
 * come from UI calls, the Escape key, or five simultaneous touches, which reload the current
 * scene. Each switch first shows the device's activity indicator.
 */
using UnityEngine;

public class KatalogController : MonoBehaviour
{
	/// <summary>
	/// Static, so it survives the scene reload; it holds whether five touches were down in the
	/// previous frame.
	/// </summary>
	static bool isStartedOnce;

	// Use this for initialization
	void Start ()
	{
		SavedVariables.Load ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		
		
		// Five touches at once reload this scene, once while they stay down.
		if(Input.touchCount ==5 && isStartedOnce == false)
		{
			Handheld.StartActivityIndicator();
			Application.LoadLevel(Application.loadedLevel);
		}
		isStartedOnce = Input.touchCount == 5;

		// Escape returns to the scene at build index 1.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Handheld.StartActivityIndicator();
			Application.LoadLevel(1);
		}
		
	}
	
	
	public void startGame()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(2);
	}
	
	public void enterIndex()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(1);
	}
	
	public void enterCampaigns()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(4);
	}
	
	public void enterBossScene()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(5);
	}
	
	public void enterShopScene()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(6);
	}
	
	public void enterMaps()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(8);
	}
}
