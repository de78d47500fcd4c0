/*
 * Refresh starts a coroutine that sends one GET request carrying the game ID, scene name, money,
 * race winner, escaped player name, win–loss tally and game type; the response is awaited but
 * never read.
 */
using UnityEngine;
using System.Collections;

public class Goog411Analytics : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	public void Refresh()
	{

		StartCoroutine(_Refresh());

		}
	
	IEnumerator _Refresh()
	{

		
		WWW req = new WWW("http://www.analytics.example/new/rejestrator.php?SPREF=YOUR_SITE_ID,"+Variables.GameID+","+Application.loadedLevelName+","+Variables.playerMoney +"&SP_IP="+RunTime.currentRaceWinner+"&Telefon="+WWW.EscapeURL(Variables.playerName + "")+"&Tagi="+Variables.allWinsPlayer+"-"+Variables.allLostPlayer+"&Reklama="+Variables.currentGameType);
		
		
		
		yield return req;

		
		
		

	}




	

}
