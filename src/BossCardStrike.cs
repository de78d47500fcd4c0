/*
 * Handles the player's special boss card during the player's turn. Pressing the card selects it;
 * then pressing another player card repairs that card, and pressing an attackable enemy card
 * exchanges strikes with it, each paid from GameController fuel. Selecting also runs
 * ActivateShields, so provoc enemies limit which targets are valid. A second press within
 * fastTapTime of a release spawns an extra player card instead. After a strike, Update moves the
 * card to the hit point and back, and every action clears CardStats.isStrike, which each of the
 * three actions requires.
 */
using UnityEngine;

public class BossCardStrike : MonoBehaviour {
	bool isStrike = false;
	bool isProvoc = false;
	public bool checkShield = false;
	public float duration = 15f;
	public bool isScaleCardView = false;
	public bool isHit;   
	public bool isSelected;
	public bool flag;
	public bool stopOnEnd;
	public Vector3 endPoint; 
	public Vector3 startPoint;
	public int strikeCost = 2;
	public int strikePower = 2;
	public int serviceCost = 1;
	public int servicePower = 1;
	public CardStats Zadawacz;
	public CardStats Otrzymywacz;
	public int atakPower;
    public int defencePower;
    public int atakEnemy;
    public int defenceEnemy;
    public float XMin = -5000.0f;
	public float XMax = 5000.0f;
	public float ZMin = -5000.0f;
	public float ZMax = 5000.0f;
	private float yAxis;
	public string xxx;
	public Vector3 point;  
	private Vector3 current_scale;
	private Vector3 moveUpCard;
	public int fuelStat;
	public float fastTapAttack;//czas po ktorym przestaje byc znow ready
	public float fastTapTime = 0.5f;
	public int fastClick = 0;
	public bool fastClickGO;
	public bool stillGO;
	public GameObject instantPlay;
	public AudioClip audioClip1;
	// Use this for initialization
	void Start () {
		Input.simulateMouseWithTouches = true;
		isSelected = false;
		flag = false;
		stopOnEnd = true;
		yAxis = this.gameObject.transform.position.y;
		startPoint = this.gameObject.transform.position;
		current_scale = transform.localScale;
		// endPoint is the hit point raised by this offset.
		moveUpCard = new Vector3( 0f , 200f, 0f);
	}

	// Update is called once per frame
	void Update () {
		// fastClick is 1 only after this card was pressed, so releasing opens the double-tap
		// window: released at t=10.0 with fastTapTime 0.5, a press before 10.5 counts as a fast
		// tap.
		if (Input.GetMouseButtonUp(0) && fastClick==1){
			fastTapAttack = Time.time + fastTapTime;
			fastClickGO = true;
		}
		if (Variables.isPlayerTurn){
			if(Input.GetMouseButton(0))                     
			{
				Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit; 
				if(Physics.Raycast(ray,out hit))
				{
					// Pressing this card selects it and snapshots fuel, and the fuel checks below
					// use this snapshot rather than the live supply. defencePower and Otrzymywacz
					// come from this card's own CardStats, since the hit object is this card.
					if(hit.collider.gameObject.GetInstanceID()==this.gameObject.GetInstanceID()){//to keep hitting the same one
						ActivateShields();
						GameObject game = GameObject.Find("GameController");
						fuelStat = game.GetComponent<GameController>().currentFuelSupply;
						yAxis = this.gameObject.transform.position.y;
						isHit = true;
						isSelected = true;
						stopOnEnd = false;
						atakPower = strikePower;
						defencePower = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;
						Otrzymywacz = hit.collider.gameObject.GetComponent<CardStats>();
						fastClick=1;
						if (Time.time < fastTapAttack && fastClickGO){
							fastClickGO = false;
							if(this.gameObject.GetComponent<CardStats>().isStrike){//fast tap
							TapToDropMine();
							stillGO = true;
							}
						}
					}
					// Pressing the board or hand cancels the selection, so a later press on a
					// target does nothing.
					if (hit.collider.gameObject.tag=="Board" || hit.collider.gameObject.tag=="PlayerHand"){
						isSelected=false;
						isHit = false;
						fastClick=0;
					}
					// This is the repair path: a selected card that still has isStrike services
					// another Player card. flag stays false here, so the card does not move.
					if (hit.collider.gameObject.tag=="Player" && isHit && hit.collider.gameObject.GetInstanceID() != this.gameObject.GetInstanceID() && fuelStat >= (serviceCost) && this.gameObject.GetComponent<CardStats>().isStrike){
						isHit = false;
						isSelected = false;
						flag = false;
						endPoint = hit.point+moveUpCard; 
						fastClick = 0;
						atakEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardPower;//atak mnie
						defenceEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;//deffence przeciwnika
						Zadawacz = hit.collider.gameObject.GetComponent<CardStats>();
						GameObject game = GameObject.Find("GameController");
						GameController gameController = game.GetComponent<GameController>();
						gameController.fuelUse(serviceCost);
						Naprawa();
					}
					if (hit.collider.gameObject.tag=="Enemy" || hit.collider.gameObject.tag == "Enemy1"){
						// canBeAttacked was set by ActivateShields when this card was pressed.
						if (isHit && hit.collider.gameObject.GetComponent<CardStats>().canBeAttacked && fuelStat >= (strikeCost) && this.gameObject.GetComponent<CardStats>().isStrike){
							isHit = false;
							isSelected = false;
							flag = true;
							endPoint = hit.point+moveUpCard; 
							fastClick = 0;
							atakEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardPower;//atak mnie
							defenceEnemy = hit.collider.gameObject.GetComponent<CardStats>().cardDefence;//deffence przeciwnika
							Zadawacz = hit.collider.gameObject.GetComponent<CardStats>();
							GameObject game = GameObject.Find("GameController");
							GameController gameController = game.GetComponent<GameController>();
							gameController.fuelUse(strikeCost);
							Uderzenie();
						}
					}
				}
			}
			// Lerp with deltaTime*duration closes a fixed share of the remaining distance each
			// frame, about 0.25 at 60 fps with duration 15. Once the card is within 0.01, the
			// target switches to startPoint for the return leg.
			if (flag){
				if(Vector3.Distance(this.gameObject.transform.position, endPoint) >= 0.01f){
					this.gameObject.transform.position = Vector3.Lerp(this.gameObject.transform.position, endPoint, Time.deltaTime * duration);
				} 
				else {
					endPoint = this.startPoint;
				}                    
			}
			// Back at startPoint, the card snaps exactly there and clearing flag ends the
			// animation. Both blocks sit inside the player-turn check, so movement pauses outside
			// the player's turn.
			if(flag){
				if(Vector3.Distance(this.gameObject.transform.position, endPoint) < 0.01f && endPoint == this.startPoint){
					flag = false;
					this.gameObject.transform.position = this.startPoint;
				}
			}
		}
	} 

	/// <summary>
	/// Boosts the target with Booster(0, servicePower), marks this card spent and spawns effects
	/// 300 units above the target. The sound asset depends on whether the enemy deck is SEA.
	/// </summary>
	public void Naprawa(){
		Vector3 move = new Vector3 (0f, 300f, 0f);
		Vector3 repairPos = Zadawacz.transform.position+move;
		Quaternion currentRot = Quaternion.identity;
		Zadawacz.Booster(0,servicePower);//index thery;
		this.gameObject.GetComponent<CardStats>().isStrike = false;//odnowienie
		Instantiate(Resources.Load("Explos/ServiceBoss", typeof(GameObject)), repairPos, currentRot);
		Instantiate(Resources.Load("Explos/Destruction1", typeof(GameObject)), transform.position, transform.rotation);//wybuch
		if (Variables.enemyDeckName != "SEA"){
			Instantiate(Resources.Load("Sounds/BoosterSound3", typeof (GameObject)));
		}
		if (Variables.enemyDeckName == "SEA"){
			Instantiate(Resources.Load("Sounds/BoosterSoundSEAPL", typeof (GameObject)));
		}
	}
	/// <summary>
	/// Both cards strike each other: this card receives the enemy's power and defence, and the
	/// enemy receives strikePower against this card's defence. The effect appears 200 above
	/// endPoint, which is already 200 above the hit point.
	/// </summary>
	public void Uderzenie(){
		Vector3 move = new Vector3 (0f, 200f, 0f);
		Vector3 moveHarpoon = endPoint+move; //wlatuje znikąd
		Quaternion currentRot = Quaternion.Euler(90f,0f,0f);
		Otrzymywacz.Strike(atakEnemy, defenceEnemy); 
		Zadawacz.Strike(strikePower, defencePower); 
		this.gameObject.GetComponent<CardStats>().isStrike = false;//odnowienie
		Instantiate(Resources.Load("ShotSound1", typeof(GameObject)));
		Instantiate(Resources.Load("Explos/Strike1", typeof(GameObject)), moveHarpoon, currentRot);//wybuch
		// Camera shake and vibration happen only for Enemy1 targets, and vibration also needs the
		// saved setting to be 1.
		if (Zadawacz.tag == "Enemy1"){
			GameObject camera = GameObject.Find("MainCamera");
			HitShakeCamera cam = camera.GetComponent<HitShakeCamera>(); 
			cam.ShakeCamera (strikePower);
			if (Variables.isVibrationON == 1){
				Handheld.Vibrate();
			}
		}
	}

	/// <summary>
	/// If any Enemy card is provoc, the other Enemy cards and every Enemy1 card become
	/// unattackable, while provoc cards keep their current flag. If there is none, all Enemy and
	/// Enemy1 cards become attackable.
	/// </summary>
	public void ActivateShields(){
		checkShield = false;
		GameObject[] entities = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject entity in entities) {
			if (entity.gameObject.GetComponent<CardStats>().isProvoc){
				checkShield = true;
			}
		}
		if (!checkShield){
			foreach (GameObject entity in entities) {
				entity.gameObject.GetComponent<CardStats>().canBeAttacked = true;
			}
		}
		if (checkShield){
			foreach (GameObject entity in entities) {
				if (!entity.gameObject.GetComponent<CardStats>().isProvoc){
					entity.gameObject.GetComponent<CardStats>().canBeAttacked = false;
				}
			}
		}
		GameObject[] entities1 = GameObject.FindGameObjectsWithTag("Enemy1");
		foreach (GameObject entity in entities1) {
			if (checkShield){
				entity.gameObject.GetComponent<CardStats>().canBeAttacked = false;
			}
			if (!checkShield){
				entity.gameObject.GetComponent<CardStats>().canBeAttacked = true;
			}
		}
	}
	/// <summary>
	/// Spawns an extra player card through DeckController when fuel is at least 2 and fewer than 7
	/// Player-tagged objects exist. The 2 fuel is taken straight from currentFuelSupply on the
	/// first GameController-tagged object, and otherwise nothing happens.
	/// </summary>
	public void TapToDropMine(){
		GameObject[] playerCards;
		playerCards = GameObject.FindGameObjectsWithTag("Player");
		float playerCardsCount = playerCards.Length;
		GameObject[] gameControlLocal;
		gameControlLocal = GameObject.FindGameObjectsWithTag("GameController");
		if (gameControlLocal[0].gameObject.GetComponent<GameController>().currentFuelSupply >= 2 && playerCardsCount<7){
			GameObject deckControllerObject = GameObject.Find("DeckController");
			DeckController controller = deckControllerObject.GetComponent<DeckController>();
			controller.SpawnPlayerBossSpecial(1,2,1,1);
			gameControlLocal[0].gameObject.GetComponent<GameController>().currentFuelSupply -= 2;
			instantPlay = Instantiate(Resources.Load("CardEnterSound", typeof(GameObject))) as GameObject;
			this.gameObject.GetComponent<CardStats>().isStrike = false;//spent
		}
	}
}
