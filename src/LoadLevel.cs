/*
 * Main menu controller. Start loads saved data, creates and saves a game ID on first run, and sets
 * input, anti-aliasing, sleep timeout and the cash label. Each frame it shows version, resolution,
 * ID and connectivity. Public methods are UI targets that load scenes by build index, quit, or
 * open a web page. startSearch sets Variables.isSearching, which MoveOutIndex objects read, and
 * loads scene 2 two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadLevel : MonoBehaviour {

	public static bool isStartedOnce;

	public Text gameIDText;

	public Text searchText;
	
	public Text playerCash;
	
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	
	private AudioSource audio;



	// Use this for initialization
	void Start () {

	

		SavedVariables.Load ();

		if(Variables.GameID == string.Empty) {
					// Each pass appends one digit from 0 to 9, because integer Range excludes 10,
					// so the ID is ten characters and may begin with 0.
					for (int i = 0; i < 10; i++) {
							Variables.GameID = Variables.GameID + Random.Range (0, 10);
					}
					Variables.currentCampaignStage = 1;
					SavedVariables.SaveVariables ();
			}
		
		Input.simulateMouseWithTouches = true;

		QualitySettings.antiAliasing = 8;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		audio = GetComponent<AudioSource>();
		



		Variables.isSearching = false;

		// Cash is shown once here, so changes to playerMoney after Start do not appear.
		playerCash.text = "Cash: " + Variables.playerMoney + "$";


	}
	
	// Update is called once per frame
	void Update () {

	

		gameIDText.text = "Ver. " + Application.version + "\nRes. " + Screen.width + "x" + Screen.height + "\nNet.ID " + Variables.GameID + "\n" + Application.internetReachability;
		  

		
		// Four touches reload the scene once. isStartedOnce outlives the reload and stops a reload
		// every frame while the fingers stay down.
		if(Input.touchCount == 4 && isStartedOnce == false)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		isStartedOnce = Input.touchCount == 4;

	}
	
	public void GooglePlayReview()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.Branetor.NapoleonWarCards#details-reviews");
	}
	
	public void startGame()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(2);
	}
	
	public void quitGame()
	{
		
		Handheld.StartActivityIndicator();
		Application.Quit();
		
	}
	
	public void enterKatalog()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(4);
	}

	public void enterMainCampaign()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(4);
	}
	public void enterKarty()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(5);
	}
	
	public void enterSettings()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(3);
	}
	
	public void enterHelp()
	{
		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(7);
	}

	public void startSearch()
	{
		
		Variables.isSearching = true;
		StartCoroutine("SearchText");

	}

	/// <summary>
	/// For two seconds isSearching stays true; it is then cleared and saved before scene 2 loads.
	/// </summary>
	IEnumerator SearchText()
	{
		audio.pitch = 1;


		yield return new WaitForSeconds(2.0f);

		
		Variables.isSearching = false;
		SavedVariables.SaveVariables();
		
		StopAllCoroutines();

		Handheld.StartActivityIndicator();
		
		Application.LoadLevel(2);


		

	}
	
}
