using UnityEngine;
using System.Collections;

/// <summary>
/// Battle flow: the fuel supply, the turn clock, the enemy's turn and the end of the battle.
/// </summary>
public class GameController : MonoBehaviour {

	public int currentFuelSupply;

	private float turnTimeLeft;
	private bool isGameOver;

	// Use this for initialization
	void Start () {
		SavedVariables.Load ();
		Variables.isPlayerTurn = true;
		Variables.currentRoundPlayer = 1;
		Variables.currentRoundEnemy = 1;
		currentFuelSupply = 1;
		turnTimeLeft = Variables.turnTime;
	}

	// Update is called once per frame
	void Update () {
		if (isGameOver) {
			return;
		}
		Variables.totalGameTime += Time.deltaTime;
		if (Variables.isPlayerTurn) {
			turnTimeLeft -= Time.deltaTime;
			// When the player's time runs out the enemy moves.
			if (turnTimeLeft <= 0) {
				StartCoroutine (EnemyTurn ());
			}
		}
	}

	public void fuelUse (int fuel) {
		currentFuelSupply -= fuel;
	}

	/// <summary>
	/// The enemy lays the hand cards it can afford, then each of its strikers attacks once, a
	/// second apart: a provoking player card if there is one, else the player's commander.
	/// </summary>
	IEnumerator EnemyTurn () {
		Variables.isPlayerTurn = false;
		DeckController deck = GameObject.Find ("DeckController").GetComponent<DeckController> ();
		currentFuelSupply = Variables.currentRoundEnemy;
		if (Variables.currentRoundEnemy > 1 && deck.enemyDeck.Count > 0) {
			deck.SpawnEnemyCards (1);
		}
		yield return new WaitForSeconds (1);

		foreach (GameObject card in GameObject.FindGameObjectsWithTag ("EnemyHand")) {
			int cost = card.GetComponent<CardStats> ().cardFuel;
			if (cost <= currentFuelSupply && GameObject.FindGameObjectsWithTag ("Enemy").Length < 7) {
				card.tag = "Enemy";
				fuelUse (cost);
			}
		}
		deck.ArrangeEnemy ();
		deck.ArrangeEnemyHand ();

		foreach (GameObject card in GameObject.FindGameObjectsWithTag ("Enemy")) {
			CardStats striker = card.GetComponent<CardStats> ();
			if (!striker.isStrike || striker.isBooster || striker.cardDefence <= 0) {
				continue;
			}
			yield return new WaitForSeconds (1);
			GameObject target = EnemyTarget ();
			if (target == null) {
				break;
			}
			CardStats victim = target.GetComponent<CardStats> ();
			card.GetComponent<EnemyMoveStrike> ().MoveStrike (target.transform.position);
			int power = striker.cardPower;
			int defence = striker.cardDefence;
			striker.Strike (victim.cardPower, victim.cardDefence);
			victim.Strike (power, defence);
			striker.isStrike = false;
		}
		Variables.currentRoundEnemy++;
		yield return new WaitForSeconds (1);

		Variables.currentRoundPlayer++;
		currentFuelSupply = Variables.currentRoundPlayer;
		if (deck.playerDeck.Count > 0) {
			deck.SpawnPlayerCards (1);
		}
		foreach (string side in new string[] {"Player", "Enemy", "Player1"}) {
			foreach (GameObject card in GameObject.FindGameObjectsWithTag (side)) {
				card.GetComponent<CardStats> ().isStrike = true;
			}
		}
		turnTimeLeft = Variables.turnTime;
		Variables.isPlayerTurn = true;
	}

	/// <summary>
	/// Provoking player cards shield the rest and the commander, as ActivateShields does for the
	/// enemy side.
	/// </summary>
	GameObject EnemyTarget () {
		foreach (GameObject card in GameObject.FindGameObjectsWithTag ("Player")) {
			CardStats stats = card.GetComponent<CardStats> ();
			if (stats.isProvoc && stats.cardDefence > 0) {
				return card;
			}
		}
		GameObject[] commander = GameObject.FindGameObjectsWithTag ("Player1");
		return commander.Length > 0 ? commander[0] : null;
	}

	/// <summary>
	/// Ends the battle once: a win adds the battle's bonus and moves the campaign on when this was
	/// the current battle; the result is saved and the campaign scene follows.
	/// </summary>
	public void GameOver (bool isWin) {
		if (isGameOver) {
			return;
		}
		isGameOver = true;
		if (isWin) {
			Variables.allWinsPlayer++;
			Variables.playerMoney += Variables.currentGameBonus;
			if (Variables.currentCampaignBattle == Variables.currentCampaignStage) {
				Variables.currentCampaignStage++;
			}
		} else {
			Variables.allLostPlayer++;
		}
		SavedVariables.SaveVariables ();
		StopAllCoroutines ();
		StartCoroutine (BackToCampaign ());
	}

	IEnumerator BackToCampaign () {
		yield return new WaitForSeconds (3);
		Application.LoadLevel (4);
	}
}
