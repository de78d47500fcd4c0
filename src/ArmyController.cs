/*
 * Drives one campaign or mode button. Start enables and colours the button from the saved campaign
 * progress. GoBattle copies the button's inspector settings into the static Variables store, saves
 * them, then acts by game type. Normal games and paid boss games play a cash sound once and load
 * scene 2 after it ends, through WaitForCashSound. Training loads scene 2 at once, and network
 * games hand off to LoadLevel.startSearch on the IndexController object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ArmyController : MonoBehaviour {

	public enum gameTyp {Normal, Training, Network, BossGame}
	public gameTyp gameType;
	public int tableNumber;
	public int turnTime = 120;
	public int currentCampaignBattle;
	public int currentGameBonus;
	public int currentGameCost;
	public string playerDeckName = "Standard";
	public string enemyDeckName = "ENG";
	public string currentEnemyName = "Enemy";
	public int playerBossHealth = 30;
	public int enemyBossHealth = 30;
	public bool isCashedOnce = false;
	public AudioClip audioClip1;
	public float wait;


	// Use this for initialization
	void Start () {
		Input.simulateMouseWithTouches = true;
		SavedVariables.Load();
		// Battles after the saved stage are locked and the rest are clickable; SavedVariables.Load
		// must run first so this uses stored progress.
		if (currentCampaignBattle> Variables.currentCampaignStage){
			this.gameObject.GetComponent<Button>().interactable = false;
		}
		if (currentCampaignBattle<= Variables.currentCampaignStage){
			this.gameObject.GetComponent<Button>().interactable = true;
		}
		if (currentCampaignBattle== Variables.currentCampaignStage){//current battle
			ColorBlock colors = this.gameObject.GetComponent<Button>().colors;
			colors.normalColor = new Color(1f,0f,0f,1f);
			colors.highlightedColor = new Color(1f,0f,0f,1f);
			this.gameObject.GetComponent<Button>().colors = colors;
		}
		// Passed battles turn green, except battle 0, which keeps its default colours.
		if (currentCampaignBattle< Variables.currentCampaignStage && currentCampaignBattle > 0){
			ColorBlock colors = this.gameObject.GetComponent<Button>().colors;
			colors.normalColor = new Color(0f,1f,0f,1f);
			this.gameObject.GetComponent<Button>().colors = colors;
		}
		// The coroutine waits this long so the scene change does not cut off the cash sound.
		wait = audioClip1.length;//duration of cash sound
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GoBattle(){ 
		Variables.turnTime=turnTime;
		Variables.tableNumber=tableNumber;
		Variables.playerDeckName = playerDeckName;
		Variables.enemyDeckName = enemyDeckName;
		Variables.currentEnemyName = currentEnemyName;
		// The enum name is stored, so the string checks below must match the gameTyp member names
		// exactly.
		Variables.currentGameType = gameType.ToString();
		Variables.currentGameBonus = currentGameBonus;
		Variables.playerBossHealth = playerBossHealth;
		Variables.enemyBossHealth = enemyBossHealth;
		Variables.currentCampaignBattle = currentCampaignBattle;
		SavedVariables.SaveVariables();//zapis wszystkiego tego wyzej
		// isCashedOnce stops repeated taps from starting the sound and scene load twice; nothing
		// in this class resets it.
		if (Variables.currentGameType=="Normal" && !isCashedOnce){
			isCashedOnce = true;
			SavedVariables.SaveVariables();
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.PlayOneShot(audioClip1,1f);
			StartCoroutine("WaitForCashSound");
		}
		if (Variables.currentGameType=="Network"){
			SavedVariables.SaveVariables();
			GameObject indexController = GameObject.Find("IndexController");
			LoadLevel loadLevel = indexController.GetComponent<LoadLevel>();
			loadLevel.startSearch();
		}
		if (Variables.currentGameType=="Training"){
			Handheld.StartActivityIndicator();
			SavedVariables.SaveVariables();
			Application.LoadLevel(2);
		}
		// With 50 money and a cost of 20, the player is left with 30; with 10 money nothing
		// happens beyond the save above.
		if (Variables.currentGameType=="BossGame" && Variables.playerMoney >= currentGameCost && !isCashedOnce){
			isCashedOnce = true;
			Variables.playerMoney-=currentGameCost;
			SavedVariables.SaveVariables();
			AudioSource audioSource = GetComponent<AudioSource>();
			audioSource.PlayOneShot(audioClip1,1f);
			StartCoroutine("WaitForCashSound");
		}

	}

	IEnumerator WaitForCashSound() {
		yield return new WaitForSeconds(wait);
		Handheld.StartActivityIndicator();
		Application.LoadLevel(2);
	}
}
