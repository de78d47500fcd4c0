/*
 * Settings screen controller. Start loads saved data and formats total game time. Update shows the
 * win–loss tally, time and name each frame, and sends Escape to scene 1. savePlayerName stores and
 * saves a non-empty name.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsController : MonoBehaviour
{
	public Text playerNameText;
	
	public Text showNameText;
	
	public string niceTime;
	

	// Use this for initialization
	void Start ()
	{
		SavedVariables.Load();

	

		// totalGameTime is in seconds, e.g. 125 gives 2 minutes and 5 seconds, formatted as 2:05
		// with two-digit seconds.
		int minutes = Mathf.FloorToInt(Variables.totalGameTime / 60F);
		
		int seconds = Mathf.FloorToInt(Variables.totalGameTime - minutes * 60);
		
		niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);

		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	
	
		showNameText.text = "<size=50>Wins: "+Variables.allWinsPlayer + " Lost:" + Variables.allLostPlayer + " Game Time: " + niceTime +"\n</size>" + Variables.currentPlayerName;

		playerNameText.text = Variables.currentPlayerName;
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Handheld.StartActivityIndicator();
			Application.LoadLevel(1);
		}

		
	}

	public void savePlayerName()
	{
		// An empty name leaves the stored names unchanged.
		if (playerNameText.text != string.Empty) {
						Variables.currentPlayerName = playerNameText.text;
						Variables.playerName = playerNameText.text;
						SavedVariables.SaveVariables ();

				}

		// One exact name also adds 1000000 to playerMoney and saves again.
		if (playerNameText.text == "Ney") {
						Variables.playerMoney = Variables.playerMoney + 1000000;
						Variables.currentPlayerName = playerNameText.text;
						Variables.playerName = playerNameText.text;
						SavedVariables.SaveVariables ();

				}

	}
	
	public void returnToIndex()
	{

		
		Handheld.StartActivityIndicator();
		Application.LoadLevel(1);
	}
}
