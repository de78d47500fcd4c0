/*
 * Runs a betting race scene. Start loads saved values, shows the bet and cash, collects the
 * Player-tagged tanks and refreshes a standings list once a second through OrderTanks.
 * startRaceButton sets RunTime.isRaceStarted so Update starts the clock. The first tank past x =
 * -450 ends the race, freezes the standings and starts EngineSilence, which pays out the bet,
 * saves, fades the audio and shows the exit panel. Escape loads scene 3 only after the race is
 * finished.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class TankRace : MonoBehaviour {

	public Text infoText;
	public Text timeText;
	public Text distanceText;
	public Text screenText;
	public Text betText;
	public Text cashText;
	public Camera mainCamera;
	public GameObject Tank1;
	public GameObject Tank2;
	public GameObject Tank3;
	public GameObject Tank4;
	public GameObject Tank5;
	public Vector3 firstPosition;
	public Vector3 tempPosition;
	public Vector3 camPosition;
	public float gameTime;
	public string niceTime;
	public AudioSource audio;
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	public AudioClip audioClip3;
	public AudioClip audioClip4;
	public AudioClip audioClip5;
	public bool isPlayedOnce;
	public bool isRaceFinshed;
	public GameObject[] tanks;
	public GameObject startButton;
	public GameObject exitPanel;
	public string kolejka;
	public string winnerTank;
	public string winnerName;
	public bool audioSilence;
	private float silenceTime;

	// Use this for initialization
	private void Start () {

        exitPanel.SetActive(false);
        SavedVariables.Load();

        RunTime.isRaceStarted = 0;
        gameTime = 0;

        QualitySettings.antiAliasing = 8;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;

        // The 4:1 shown here matches the betCash * 4 prize paid in EngineSilence.
        betText.text = Variables.currentBetTank + "\n" + RunTime.betCash + "$ pays 4:1";
        cashText.text = Variables.playerMoney + "$";

        audio = GetComponent<AudioSource>();

        tanks = GameObject.FindGameObjectsWithTag ("Player");

		tempPosition = Vector3.zero;
		firstPosition = mainCamera.transform.position;
		camPosition = mainCamera.transform.position;
     
		// The repeat runs every second after a one-second delay, and the direct call below fills
		// the standings at once.
		InvokeRepeating("OrderTanks", 1f, 1f);

        OrderTanks();

    }
	
	// Update is called once per frame
	private void Update () {

		if (Input.GetKeyDown(KeyCode.Escape) && isRaceFinshed)
        {
            Handheld.StartActivityIndicator();
            Application.LoadLevel(3);
        }

        GameObject[] racers = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject tank in racers)
        {
            // The isRaceFinshed check lets only the first tank over the line become the winner.
            // One more OrderTanks call runs before the flag freezes the standings.
            if (tank.gameObject.transform.position.x < -450 && !isRaceFinshed) {

                winnerName = tank.gameObject.name;
                winnerTank = tank.gameObject.name;
                OrderTanks();

                isRaceFinshed = true;
                StartCoroutine(EngineSilence());
            }
        }

		if (RunTime.isRaceStarted == 1 && !isRaceFinshed  ) {

			gameTime += Time.deltaTime;
			// The time is shown to two decimals, so 12.3456 s reads 12.35.
			timeText.text = string.Empty + Math.Round(gameTime, 2);

        }

        // Lerp clamps its factor, so the volume reaches 0 about 66.7 s (1 / 0.015) after
        // silenceTime.
        if (audioSilence) {
			// The fade counts from the moment the engines fall silent.
			audio.volume = Mathf.Lerp (1f, 0f, 0.015f * (Time.time - silenceTime));

		}

		// Shows the distance left to the -450 finish line, measured from the camera: a camera at x
		// = -300 reads 150 m.
		distanceText.text = Math.Round(450 + mainCamera.transform.position.x,0) + " m";
			
	}

	private void OrderTanks() 
	{
		if (!isRaceFinshed) {

			// Sorts nearest to this object first, and the list below prints from the end, so the
			// tank farthest from this object is listed first. This needs at least five tanks.
			tanks = tanks.OrderBy(tank => Vector3.Distance(transform.position, tank.transform.position)).ToArray();

			kolejka = "1. " + tanks[4] + "\n2. " + tanks[3] + "\n3. " + tanks[2] + "\n4. " + tanks[1] + "\n5. " + tanks[0];
			// A GameObject's text form ends in (UnityEngine.GameObject), and removing it leaves
			// only the names.
			infoText.text = kolejka.Replace ("(UnityEngine.GameObject)",String.Empty);
		}

        cashText.text = Variables.playerMoney + "$";
    }

    /// <summary>
    /// Rewrites the winner's object name into the spelling compared with Variables.currentBetTank,
    /// then stores it as RunTime.currentRaceWinner.
    /// </summary>
    private IEnumerator EngineSilence() {

		if (winnerTank == "M1A1 Abrams") {
			winnerTank = "M1A1Abrams";
		}
		if (winnerTank == "AMX Leclerc") {
			winnerTank = "AMXLeclerc";
		}
		if (winnerTank == "T-54B'67") {
			winnerTank = "T54B67";
		}
		if (winnerTank == "M48 Patton") {
			winnerTank = "M48Patton";
		}
		if (winnerTank == "M60A1 Samsan") {
			winnerTank = "M60A1Samsan";
		}

		RunTime.currentRaceWinner = winnerTank;

		// A win plays two clips at once and a loss plays one. The result text appears 4.5 s later,
		// and the fade and exit panel follow a further 6.5 s after that.
		if (Variables.currentBetTank == winnerTank) {
			audio.PlayOneShot (audioClip2, 1.0f);
			audio.PlayOneShot (audioClip4, 1.0f);
		}
		if (Variables.currentBetTank != winnerTank) {
			audio.PlayOneShot (audioClip3, 1.0f);
		}

        yield return new WaitForSeconds(4.5f);

        if (Variables.currentBetTank == winnerTank) {
            screenText.text = winnerName + "\nPrize " + RunTime.betCash * 4 + "$";
            // For example, a 100$ bet adds 400$ to playerMoney, and the new total is saved at
            // once.
            Variables.playerMoney = Variables.playerMoney + RunTime.betCash * 4;
            cashText.text = Variables.playerMoney + "$";
            SavedVariables.SaveVariables();
        }

		if (Variables.currentBetTank != winnerTank) {
			screenText.text = winnerName + "\nWins Race!";
            SavedVariables.SaveVariables();
        }
		yield return new WaitForSeconds(6.5f);
		silenceTime = Time.time;
		audioSilence = true;
        exitPanel.SetActive(true);
        SavedVariables.SaveVariables();
    }

	public void startRaceButton () {
		RunTime.isRaceStarted = 1;

		audio.PlayOneShot (audioClip5,1.0f);
		audio.PlayOneShot (audioClip1,1.0f);

		startButton.SetActive (false);
	}

    public void enterIndex() {

        Handheld.StartActivityIndicator();
        Application.LoadLevel(0);

    }
}
