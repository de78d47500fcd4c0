/*
 * Drives a single card object in a Unity card battle. Start runs once to set its icons, stats and
 * picture. Update copies its numbers into text meshes every frame and watches for death. Other
 * code changes the stats through Strike and Booster. The GameObject tag sets the card's role:
 * Player/PlayerHand and Enemy/EnemyHand are ordinary cards, while Player1 and Enemy1 are the two
 * bosses, whose health comes from the static Variables store. When defence reaches zero or below,
 * Update starts DestroyCard, which pays rewards, ends the game for a boss and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CardStats : MonoBehaviour
{
	/// <summary>
	/// Picture index set by the CardPictures methods. CardPicturesMIX reads it instead of rolling a
	/// new one, so it must already be set before Start for MIX enemy decks.
	/// </summary>
	public int cardNumber;
	public string cardName;
	public int cardFuel;
	public int cardPower;
	/// <summary>
	/// Health: Strike lowers it, Booster raises it, and zero or below destroys the card. For
	/// bosses, Start overwrites the inspector value with the stored boss health.
	/// </summary>
	public int cardDefence;
	/// <summary>
	/// Role flags read by Start to choose icons and by the CardPictures methods to force fixed
	/// picture numbers. When several are set, the flag each method tests last wins.
	/// </summary>
	public bool isProvoc;
	public bool isStrike;
	public bool isBooster;
	public bool isBunker;
	public bool isBossSpecial;
	public bool isCamoNet;
	/// <summary>
	/// One-shot guards. Update keeps seeing defence at or below zero on every frame until the
	/// delayed destroy, so these make DestroyCard start once and the shop counter drop once.
	/// </summary>
	public bool isStartedOnce;
	public bool isRemovedOnce;
	/// <summary>
	/// Set the first time a boss falls below 10 defence, so the fire effect spawns only once.
	/// </summary>
	public bool isGoingLow;
	/// <summary>
	/// NORM cards get deck pictures in Start, WINTROPHY rerolls its stats and SHOP uses getCardPic.
	/// </summary>
	public string cardClass = "NORM";
	public GameObject Explo1;
	public GameObject ShieldIcon;
	public GameObject StrikeIcon;
	public GameObject ServiceIcon;
	public GameObject BunkerIcon;
	public TextMesh Text1;
	public TextMesh Text2;
	public TextMesh Text3;
	public TextMesh Text3a;
	public TextMesh Text3b;
	public TextMesh Text4;
	/// <summary>
	/// Resources path of the last picture prefab chosen by a switch. It is kept between calls.
	/// </summary>
	public string thisCardQuadPic = "";
	public bool isNormal = true;
	public bool canBeAttacked = true;
	public string currentEnemyBossName;
	
	void Start()
	{
		// All icons are hidden first, then those matching the flags are shown. The booster check
		// runs after the strike check, so a booster shows the service icon and hides the strike
		// icon.
		ShieldIcon.SetActive (false);
		StrikeIcon.SetActive (false);
		ServiceIcon.SetActive (false);
		BunkerIcon.SetActive (false);

		if(isStrike)
		{
			StrikeIcon.SetActive (true);
		}		
		if(isProvoc)
		{
			ShieldIcon.SetActive (true);
		}			
		if(isBunker)
		{
			BunkerIcon.SetActive (true);
		}			
		if(isBooster)
		{
			ServiceIcon.SetActive (true);
			StrikeIcon.SetActive (false);
		}			
		// Bosses ignore their inspector stats: defence becomes the stored boss health, power 0 and
		// fuel 2, and only the shield icon shows.
		if(this.gameObject.tag == "Enemy1")
		{
			cardDefence = Variables.enemyBossHealth;
			cardPower = 0;
			cardFuel = 2;
			isBooster = false;
			StrikeIcon.SetActive (false);
			ShieldIcon.SetActive (true);
			ServiceIcon.SetActive (false);
		}		
		if(this.gameObject.tag == "Player1")
		{
			cardDefence = Variables.playerBossHealth;
			cardPower = 0;
			cardFuel = 2;
			isBooster = false;
			StrikeIcon.SetActive (false);
			ShieldIcon.SetActive (true);
			ServiceIcon.SetActive (false);
		}		

		// Integer Random.Range excludes its upper bound. Number is 25 to 49 and fuel 5 to 7.
		// Defence and power run from 4 up to fuel minus 1, so fuel 5 always gives 4/4 and fuel 7
		// gives 4 to 6 each. The picture call below then overwrites cardNumber again.
		if(cardClass == "WINTROPHY")
		{
			cardNumber = Random.Range(25, 50);
			cardFuel = Random.Range(5, 8);
			cardDefence = Random.Range(4, cardFuel);
			cardPower = Random.Range(4, cardFuel);
			// Trophy art follows the enemy deck: ship art on SEA, French art on every other deck.
			if(Variables.enemyDeckName != "SEA")
			{
				CardPicturesFR();
			}
			if(Variables.enemyDeckName == "SEA")
			{
				CardPicturesSHIPS();
			}
		}		

		// Player NORM cards use French art on land decks; the SEA case for player cards is handled
		// further down.
		if(this.gameObject.tag == "Player" || this.gameObject.tag == "PlayerHand")
		{
			if(cardClass == "NORM" && Variables.enemyDeckName != "SEA")
			{
				CardPicturesFR();
			}
		}		
		// Enemy art follows the enemy deck. RUS, ENG, AUS and PRU each have their own set, HUN and
		// SPA both use the HU set, and MIX picks by the preset cardNumber.
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "RUS")
			{
				CardPicturesRU();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "ENG")
			{
				CardPicturesEN();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "AUS")
			{
				CardPicturesAU();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "HUN")
			{
				CardPicturesHU();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "PRU")
			{
				CardPicturesPRU();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "SPA")
			{
				CardPicturesHU();
			}
		}		
		if(this.gameObject.tag == "EnemyHand" || this.gameObject.tag == "Enemy")
		{
			if(Variables.enemyDeckName == "MIX")
			{
				CardPicturesMIX();
			}
		}		
		if(this.gameObject.tag == "Player" || this.gameObject.tag == "PlayerHand")
		{
			if(cardClass == "NORM" && Variables.enemyDeckName == "SEA")
			{
				CardPicturesSHIPS();
			}
		}		
		// On SEA decks, NORM cards on both sides use ship art.
		if(this.gameObject.tag == "Enemy" || this.gameObject.tag == "EnemyHand")
		{
			if(cardClass == "NORM" && Variables.enemyDeckName == "SEA")
			{
				CardPicturesSHIPS();
			}
		}

		// Boss portraits sit at the card's local origin, not at the 5-unit lift used for card
		// pictures.
		if(this.gameObject.tag == "Player1")
		{
			CardBoss1();
		}
		if(this.gameObject.tag == "Enemy1")
		{
			CardBoss2();
		}

		if(cardClass == "SHOP")
		{
			getCardPic();
		}
	}
	
	void Update ()
	{
		// The labels are rewritten every frame, so changes from Start, Strike or Booster show
		// without any extra call. All three name meshes get the same text.
		Text1.text = cardFuel.ToString();
		Text2.text = cardPower.ToString();
		Text4.text = cardDefence.ToString ();
		Text3.text = cardName.ToString();
		Text3a.text = cardName.ToString();
		Text3b.text = cardName.ToString();
		// A bunker never keeps the strike flag, whatever Start or other code set.
		if(isBunker)
		{
			isStrike = false;
		}
		// This stays true on every frame until DestroyCard finishes its one-second wait, which is
		// why the two guards below are needed.
		if(cardDefence <= 0)
		{
			if(!isStartedOnce)
			{
				isStartedOnce = true;
				StartCoroutine(DestroyCard());
			}
			
			if(!isRemovedOnce)
			{
				isRemovedOnce = true;
				// Destroying a shop card uses up one owned copy and saves the counters at once;
				// for example, shopCard2 at 3 becomes 2 and is saved.
				if(cardName == "ShopCard1")
				{
					Variables.shopCard1 -=1;
					SavedVariables.SaveVariables();
				}
				if(cardName == "ShopCard2")
				{
					Variables.shopCard2 -=1;
					SavedVariables.SaveVariables();
				}
				if(cardName == "ShopCard3")
				{
					Variables.shopCard3 -=1;
					SavedVariables.SaveVariables();
				}
				if(cardName == "ShopCard4")
				{
					Variables.shopCard4 -=1;
					SavedVariables.SaveVariables();
				}
			}
		}

		// The first frame a boss has under 10 defence, a fire effect is parented 300 units above
		// it. As a child, it is removed together with the boss.
		if(this.gameObject.tag == "Player1" || this.gameObject.tag == "Enemy1")
		{
			if(!isGoingLow)
			{
				if(cardDefence < 10)
				{
					isGoingLow = true;
			        var instan3 = Instantiate(Resources.Load("Explos/Fire1", typeof(GameObject))) as GameObject;
				        instan3.transform.parent = this.transform;
				        instan3.transform.localPosition = new Vector3(0F, 300, 0);
				}
			}
		}
	}

	/// <summary>
	/// Subtracts Pow from defence with no floor; for example, defence 5 hit by 7 becomes -2, which
	/// Update treats as dead. The first hit removes any camouflage net, and a floating "-Pow" text
	/// spawns 200 units above the card.
	/// </summary>
	public void Strike(int Pow, int Def)
	{
		cardDefence -= Pow;
		if(isCamoNet)
		{
			// getCamoPic attached the net as an instance of QuadCamo1 or QuadCamo2, and Unity
			// names such instances with a "(Clone)" suffix. Both names are tried, and a missing
			// child is skipped.
			Transform camo = this.transform.Find("QuadCamo1(Clone)");
			if(camo == null)
			{
				camo = this.transform.Find("QuadCamo2(Clone)");
			}
			if(camo != null)
			{
				Destroy(camo.gameObject);
			}
			isCamoNet = false;
		}
		Vector3 korektus = new Vector3(0F, 200, 0F);
		Vector3 Upper = transform.position + korektus;
		Quaternion Rotat = Quaternion.Euler (90, 0, 0);
		var instan3 = Instantiate (Resources.Load ("HitText", typeof(GameObject)), Upper, Rotat) as GameObject;
		instan3.gameObject.GetComponent<TextMesh> ().text = "-" + Pow;
	}	

	/// <summary>
	/// Adds Pow to power and Rep to defence; for example, 3/4 boosted by 2 and 1 becomes 5/5 and
	/// shows "+2/+1". The floating text is skipped when this card is itself a booster, though its
	/// stats still change.
	/// </summary>
	public void Booster(int Pow, int Rep)
	{
		cardPower += Pow;
		cardDefence += Rep;
		if(!isBooster)
		{
			Vector3 korektus = new Vector3(0F, 200, 0F);
			Vector3 Upper = transform.position + korektus;
			Quaternion Rotat = Quaternion.Euler (90, 0, 0);
			var instan3 = Instantiate (Resources.Load ("BoostText", typeof(GameObject)), Upper, Rotat) as GameObject;
			instan3.gameObject.GetComponent<TextMesh> ().text = "+" + Pow + "/+" + Rep;
		}
	}		

	/// <summary>
	/// Update starts this once per card. It waits one second, then spawns the explosion 100 units
	/// above the card.
	/// </summary>
	IEnumerator DestroyCard()
	{
		yield return new WaitForSeconds(1);
			
			Vector3 showExplo = new Vector3(0F, 100, 0F);
			Vector3 exploPos = this.gameObject.transform.position + showExplo;
			Quaternion exploRot = Quaternion.identity;
			Instantiate(Explo1, exploPos, exploRot);

			// The death sound plays only when this setting equals 1.
			if(Variables.isVibrationON == 1)
			{
			Instantiate(Resources.Load("Sounds/RandomDeathSound", typeof(GameObject)));
			}

			if(this.gameObject.tag == "Player")
			{
				Vector3 korektus = new Vector3(0F, 200, 0F);
				Vector3 Upper = transform.position + korektus;
				Quaternion Rotat = Quaternion.identity;
				Instantiate (Resources.Load ("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
			}

			// Killing an enemy card pays 100 money per point of its power; for example, power 3
			// shows "+300" and adds 300 to Variables.playerMoney.
			if(this.gameObject.tag == "Enemy")
			{
				Vector3 korektus = new Vector3(0F, 200, 0F);
				Vector3 Upper = transform.position + korektus;
				Quaternion Rotat = Quaternion.identity;
				Instantiate (Resources.Load ("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
			
				Vector3 korektus2 = new Vector3(0F, 200, 0F);
				Vector3 Upper2 = transform.position + korektus2;
				Quaternion Rotat2 = Quaternion.Euler (90, 0, 0);
				var bonusText = Instantiate (Resources.Load ("BonusText", typeof(GameObject)), Upper2, Rotat2) as GameObject;
				bonusText.gameObject.GetComponent<TextMesh> ().text = "+" + (cardPower*100);
				Variables.playerMoney += (cardPower*100);
			}

			// A boss death ends the match: the Enemy1 boss passes true to GameOver and the Player1
			// boss passes false. The scene needs an object named GameController that carries that
			// component.
			if(this.gameObject.tag == "Player1" || this.gameObject.tag == "Enemy1")
			{

				var gameover = GameObject.Find("GameController");
				var finish = gameover.GetComponent<GameController>();
				if(this.gameObject.tag == "Enemy1")
				{
					finish.GameOver(true);
				}
				else
				{
					finish.GameOver(false);
				}

				//destroy after some time before end of game
				yield return new WaitForSeconds(.5f);
			}

			// Bosses get an extra sound, burn and large explosion at the same 200-unit offset.
			// Player1 uses Burn1 like player cards, and Enemy1 uses Burn2 like enemy cards.
			if(this.gameObject.tag == "Player1")
			{
				Vector3 korektus = new Vector3(0F, 200, 0F);
				Vector3 Upper = transform.position + korektus;
				Quaternion Rotat = Quaternion.identity;
				Instantiate (Resources.Load ("DestroySound3", typeof(GameObject)), Upper, Rotat);
				Instantiate (Resources.Load ("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
				Instantiate (Resources.Load ("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
			}
			if(this.gameObject.tag == "Enemy1")
			{
				Vector3 korektus = new Vector3(0F, 200, 0F);
				Vector3 Upper = transform.position + korektus;
				Quaternion Rotat = Quaternion.identity;
				Instantiate (Resources.Load ("DestroySound3", typeof(GameObject)), Upper, Rotat);
				Instantiate (Resources.Load ("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
				Instantiate (Resources.Load ("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
			}
			
			// Destroying the card also removes its child picture, icons and fire effect.
			Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Rolls a picture from 4 to 7 for plain cards, then the role flags force fixed numbers. The
	/// flags are tested in the order strike, provoc, bunker, booster, so the last set flag wins;
	/// for example, strike plus booster gives 3.
	/// </summary>
	public void CardPicturesFR()
	{
		//Nap
		cardNumber = Random.Range(4, 8);
		if(isStrike)
		{
			cardNumber = 1;
		}
		if(isProvoc)
		{
			cardNumber = 2;
		}
		if(isBunker)
		{
			cardNumber = 8;
		}
		if(isBooster)
		{
			cardNumber = 3;
		}

		// Case 0 reuses picture 1. A number outside the cases only logs a message, and the load
		// below then uses whatever path thisCardQuadPic already held.
		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "NapPic/Fr1";
			break;
			
			case 1:
			thisCardQuadPic = "NapPic/Fr1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/Fr2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/Fr3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/Fr4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/Fr5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/Fr6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/Fr7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/Fr8";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

        // The chosen prefab is instantiated and parented to this card, 5 units up in local space.
        // Every deck picture method places its picture the same way.
        var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
	}
	
    /// <summary>
    /// Same scheme as CardPicturesFR, with plain cards rolling 4 to 13. Here bunker is tested last,
    /// so it overrides booster, provoc and strike and always gives 11.
    /// </summary>
    public void CardPicturesRU()
    {
        //Ru
		cardNumber = Random.Range(4, 14);
		if(isStrike)
		{
			cardNumber = 1;
		}
		if(isProvoc)
		{
			cardNumber = 2;
		}
		if(isBooster)
		{
			cardNumber = 3;
		}
		if(isBunker)
		{
			cardNumber = 11;
		}

		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "NapPic/Ru1";
			break;
			
			case 1:
			thisCardQuadPic = "NapPic/Ru1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/Ru2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/Ru3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/Ru4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/Ru5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/Ru6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/Ru7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/Ru8";
			break;

			case 9:
			thisCardQuadPic = "NapPic/Ru9";
			break;

			case 10:
			thisCardQuadPic = "NapPic/Ru10";
			break;

			case 11:
			thisCardQuadPic = "NapPic/Ru11";
			break;

			case 12:
			thisCardQuadPic = "NapPic/Ru12";
			break;

			case 13:
			thisCardQuadPic = "NapPic/Ru13";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    }	

    /// <summary>
    /// Plain cards roll 1 to 12. The role flags map to 7 through 10, numbers that plain cards can
    /// also roll, and booster is tested last.
    /// </summary>
    public void CardPicturesEN()
    {
        //En
		cardNumber = Random.Range(1, 13);
		if(isStrike)
		{
			cardNumber = 8;
		}
		if(isProvoc)
		{
			cardNumber = 9;
		}
		if(isBunker)
		{
			cardNumber = 10;
		}
		if(isBooster)
		{
			cardNumber = 7;
		}

		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "NapPic/En1";
			break;
			
			case 1:
			thisCardQuadPic = "NapPic/En1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/En2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/En3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/En4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/En5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/En6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/En7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/En8";
			break;

			case 9:
			thisCardQuadPic = "NapPic/En9";
			break;

			case 10:
			thisCardQuadPic = "NapPic/En10";
			break;

			case 11:
			thisCardQuadPic = "NapPic/En11";
			break;

			case 12:
			thisCardQuadPic = "NapPic/En12";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    }
    /// <summary>
    /// Plain cards roll 1 to 9. The flags force strike 1, provoc 2, bunker 8 and booster 3, and
    /// booster wins when several are set.
    /// </summary>
    public void CardPicturesPRU()
    {
        //Pru
		cardNumber = Random.Range(1, 10);
		if(isStrike)
		{
			cardNumber = 1;
		}
		if(isProvoc)
		{
			cardNumber = 2;
		}
		if(isBunker)
		{
			cardNumber = 8;
		}
		if(isBooster)
		{
			cardNumber = 3;
		}
		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "NapPic/Pru1";
			break;
			
			case 1:
			thisCardQuadPic = "NapPic/Pru1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/Pru2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/Pru3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/Pru4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/Pru5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/Pru6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/Pru7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/Pru8";
			break;

			case 9:
			thisCardQuadPic = "NapPic/Pru9";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    }
    /// <summary>
    /// Plain cards roll 1 to 10. The flags force strike 6, provoc 8, bunker 7 and booster 5,
    /// checked in that order, so booster wins.
    /// </summary>
    public void CardPicturesAU()
    {
        //Au
		cardNumber = Random.Range(1, 11);
		if(isStrike)
		{
			cardNumber = 6;
		}
		if(isProvoc)
		{
			cardNumber = 8;
		}
		if(isBunker)
		{
			cardNumber = 7;
		}
		if(isBooster)
		{
			cardNumber = 5;
		}

		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "NapPic/Au1";
			break;
			
			case 1:
			thisCardQuadPic = "NapPic/Au1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/Au2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/Au3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/Au4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/Au5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/Au6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/Au7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/Au8";
			break;

			case 9:
			thisCardQuadPic = "NapPic/Au9";
			break;

			case 10:
			thisCardQuadPic = "NapPic/Au10";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    }	
    /// <summary>
    /// Used for both the HUN and SPA decks. It ignores the role flags, so every card, special or
    /// not, gets a random picture from 1 to 8.
    /// </summary>
    public void CardPicturesHU()
    {
        //Hu,Sp
		cardNumber = Random.Range(1, 9);
		switch (cardNumber)
		{
			case 1:
			thisCardQuadPic = "NapPic/Hu1";
			break;
			
			case 2:
			thisCardQuadPic = "NapPic/Hu2";
			break;
			
			case 3:
			thisCardQuadPic = "NapPic/Hu3";
			break;

			case 4:
			thisCardQuadPic = "NapPic/Hu4";
			break;

			case 5:
			thisCardQuadPic = "NapPic/Hu5";
			break;

			case 6:
			thisCardQuadPic = "NapPic/Hu6";
			break;

			case 7:
			thisCardQuadPic = "NapPic/Hu7";
			break;

			case 8:
			thisCardQuadPic = "NapPic/Hu8";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    }
	
    /// <summary>
    /// Rolls 1 to 22 from the ShipsPic folder, with the same flag numbers and test order as
    /// CardPicturesAU. There is no case 0, and the roll never produces one.
    /// </summary>
    public void CardPicturesSHIPS()
    {
        //SHIPS
		cardNumber = Random.Range(1, 23);
		if(isStrike)
		{
			cardNumber = 6;
		}
		if(isProvoc)
		{
			cardNumber = 8;
		}
		if(isBunker)
		{
			cardNumber = 7;
		}
		if(isBooster)
		{
			cardNumber = 5;
		}

		switch (cardNumber)
		{
			case 1:
			thisCardQuadPic = "ShipsPic/Ship1";
			break;
			
			case 2:
			thisCardQuadPic = "ShipsPic/Ship2";
			break;
			
			case 3:
			thisCardQuadPic = "ShipsPic/Ship3";
			break;

			case 4:
			thisCardQuadPic = "ShipsPic/Ship4";
			break;

			case 5:
			thisCardQuadPic = "ShipsPic/Ship5";
			break;

			case 6:
			thisCardQuadPic = "ShipsPic/Ship6";
			break;

			case 7:
			thisCardQuadPic = "ShipsPic/Ship7";
			break;

			case 8:
			thisCardQuadPic = "ShipsPic/Ship8";
			break;

			case 9:
			thisCardQuadPic = "ShipsPic/Ship9";
			break;

			case 10:
			thisCardQuadPic = "ShipsPic/Ship10";
			break;

			case 11:
			thisCardQuadPic = "ShipsPic/Ship11";
			break;

			case 12:
			thisCardQuadPic = "ShipsPic/Ship12";
			break;

			case 13:
			thisCardQuadPic = "ShipsPic/Ship13";
			break;

			case 14:
			thisCardQuadPic = "ShipsPic/Ship14";
			break;

			case 15:
			thisCardQuadPic = "ShipsPic/Ship15";
			break;

			case 16:
			thisCardQuadPic = "ShipsPic/Ship16";
			break;

			case 17:
			thisCardQuadPic = "ShipsPic/Ship17";
			break;

			case 18:
			thisCardQuadPic = "ShipsPic/Ship18";
			break;

			case 19:
			thisCardQuadPic = "ShipsPic/Ship19";
			break;

			case 20:
			thisCardQuadPic = "ShipsPic/Ship20";
			break;

			case 21:
			thisCardQuadPic = "ShipsPic/Ship21";
			break;

			case 22:
			thisCardQuadPic = "ShipsPic/Ship22";
			break;

			default:
			print ("Incorrect cardNumber.");
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
    } 	
	
    /// <summary>
    /// The player boss portrait is fixed, whatever the deck.
    /// </summary>
    public void CardBoss1()
    {
        //Nap Boss
		var instan2 = Instantiate(Resources.Load("NapPic/Boss_Napoleon", typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;
		instan2.transform.localPosition = new Vector3(0F, 0, 0);
	}	

    /// <summary>
    /// Picks the enemy boss portrait by an exact match on Variables.currentEnemyName, so spelling
    /// and case must agree; the currentEnemyBossName field is not read. Any name not listed gets
    /// the generic portrait.
    /// </summary>
    public void CardBoss2()
    {
        //Enemy Boss
		switch (Variables.currentEnemyName)
		{
			case "Gebhard von Blücher":
			thisCardQuadPic = "NapPic/Boss_Blucher";
			break;
			
			case "Mack von Leiberich":
			thisCardQuadPic = "NapPic/Boss_Mack";
			break;
			
			case "Michael von Melas":
			thisCardQuadPic = "NapPic/Boss_Melas";
			break;

			case "Tzar Aleksander I":
			thisCardQuadPic = "NapPic/Boss_Alexander";
			break;

			case "Duke Ferdinand":
			thisCardQuadPic = "NapPic/Boss_Ferdinand";
			break;

			case "August Bennigsen":
			thisCardQuadPic = "NapPic/Boss_Benningsen";
			break;

			case "Archduke Charles":
			thisCardQuadPic = "NapPic/Boss_Charles";
			break;

			case "Michail Kutuzov":
			thisCardQuadPic = "NapPic/Boss_Kutuzov";
			break;

			case "Duke of Wellington":
			thisCardQuadPic = "NapPic/Boss_Wellington2";
			break;

			case "Admiral Horatio Nelson":
			thisCardQuadPic = "NapPic/Boss_Nelson";
			break;

			case "Friedrich von Szayer":
			thisCardQuadPic = "NapPic/Boss_General2";
			break;

			default:
			thisCardQuadPic = "NapPic/Boss_General";
			break;
		}		

		var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 0, 0);
    }

	/// <summary>
	/// Chooses a fixed picture by cardName. The four shop names have their own prefabs on every
	/// deck. The names "1" to "4" switch between land art and ship art depending on whether the
	/// enemy deck is SEA. The branches exclude each other, so at most one picture is attached, and
	/// any other name gets none.
	/// </summary>
	public void getCardPic()
	{
		if(cardName == "ShopCard1")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPic100", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "ShopCard2")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPic101", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "ShopCard3")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPic102", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "ShopCard4")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPic103", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}

		if(cardName == "1" && Variables.enemyDeckName != "SEA")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPic55", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "2" && Variables.enemyDeckName != "SEA")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPicBK2", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "3" && Variables.enemyDeckName != "SEA")
		{
			var instan2 = Instantiate(Resources.Load("NapPic/Fr7", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "4" && Variables.enemyDeckName != "SEA")
		{
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadPicBK4", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}

		if(cardName == "1" && Variables.enemyDeckName == "SEA")
		{
			var instan2 = Instantiate(Resources.Load("ShipsPic/Ship1", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "2" && Variables.enemyDeckName == "SEA")
		{
			var instan2 = Instantiate(Resources.Load("ShipsPic/Ship2", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "3" && Variables.enemyDeckName == "SEA")
		{
			var instan2 = Instantiate(Resources.Load("ShipsPic/Ship3", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}
		if(cardName == "4" && Variables.enemyDeckName == "SEA")
		{
			var instan2 = Instantiate(Resources.Load("ShipsPic/Ship4", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 5, 0);
		}

	}

    /// <summary>
    /// Unlike the other picture methods, this one has no roll and no flag override: cardNumber must
    /// already hold 0 to 66. Cases 0 and 1 share a picture, 1 to 55 are numbered, and 56 to 66 map
    /// to the lettered variants.
    /// </summary>
    public void CardPicturesMIX()
    {
		switch (cardNumber)
		{
			case 0:
			thisCardQuadPic = "QuadPic/QuadPic1";
			break;
			
			case 1:
			thisCardQuadPic = "QuadPic/QuadPic1";
			break;
			
			case 2:
			thisCardQuadPic = "QuadPic/QuadPic2";
			break;
			
			case 3:
			thisCardQuadPic = "QuadPic/QuadPic3";
			break;

			case 4:
			thisCardQuadPic = "QuadPic/QuadPic4";
			break;

			case 5:
			thisCardQuadPic = "QuadPic/QuadPic5";
			break;

			case 6:
			thisCardQuadPic = "QuadPic/QuadPic6";
			break;

			case 7:
			thisCardQuadPic = "QuadPic/QuadPic7";
			break;

			case 8:
			thisCardQuadPic = "QuadPic/QuadPic8";
			break;

			case 9:
			thisCardQuadPic = "QuadPic/QuadPic9";
			break;

			case 10:
			thisCardQuadPic = "QuadPic/QuadPic10";
			break;

			case 11:
			thisCardQuadPic = "QuadPic/QuadPic11";
			break;

			case 12:
			thisCardQuadPic = "QuadPic/QuadPic12";
			break;

			case 13:
			thisCardQuadPic = "QuadPic/QuadPic13";
			break;

			case 14:
			thisCardQuadPic = "QuadPic/QuadPic14";
			break;

			case 15:
			thisCardQuadPic = "QuadPic/QuadPic15";
			break;

			case 16:
			thisCardQuadPic = "QuadPic/QuadPic16";
			break;

			case 17:
			thisCardQuadPic = "QuadPic/QuadPic17";
			break;

			case 18:
			thisCardQuadPic = "QuadPic/QuadPic18";
			break;

			case 19:
			thisCardQuadPic = "QuadPic/QuadPic19";
			break;

			case 20:
			thisCardQuadPic = "QuadPic/QuadPic20";
			break;

			case 21:
			thisCardQuadPic = "QuadPic/QuadPic21";
			break;

			case 22:
			thisCardQuadPic = "QuadPic/QuadPic22";
			break;

			case 23:
			thisCardQuadPic = "QuadPic/QuadPic23";
			break;

			case 24:
			thisCardQuadPic = "QuadPic/QuadPic24";
			break;

			case 25:
			thisCardQuadPic = "QuadPic/QuadPic25";
			break;

			case 26:
			thisCardQuadPic = "QuadPic/QuadPic26";
			break;

			case 27:
			thisCardQuadPic = "QuadPic/QuadPic27";
			break;

			case 28:
			thisCardQuadPic = "QuadPic/QuadPic28";
			break;

			case 29:
			thisCardQuadPic = "QuadPic/QuadPic29";
			break;

			case 30:
			thisCardQuadPic = "QuadPic/QuadPic30";
			break;

			case 31:
			thisCardQuadPic = "QuadPic/QuadPic31";
			break;

			case 32:
			thisCardQuadPic = "QuadPic/QuadPic32";
			break;

			case 33:
			thisCardQuadPic = "QuadPic/QuadPic33";
			break;

			case 34:
			thisCardQuadPic = "QuadPic/QuadPic34";
			break;

			case 35:
			thisCardQuadPic = "QuadPic/QuadPic35";
			break;

			case 36:
			thisCardQuadPic = "QuadPic/QuadPic36";
			break;

			case 37:
			thisCardQuadPic = "QuadPic/QuadPic37";
			break;

			case 38:
			thisCardQuadPic = "QuadPic/QuadPic38";
			break;

			case 39:
			thisCardQuadPic = "QuadPic/QuadPic39";
			break;

			case 40:
			thisCardQuadPic = "QuadPic/QuadPic40";
			break;

			case 41:
			thisCardQuadPic = "QuadPic/QuadPic41";
			break;

			case 42:
			thisCardQuadPic = "QuadPic/QuadPic42";
			break;

			case 43:
			thisCardQuadPic = "QuadPic/QuadPic43";
			break;

			case 44:
			thisCardQuadPic = "QuadPic/QuadPic44";
			break;

			case 45:
			thisCardQuadPic = "QuadPic/QuadPic45";
			break;

			case 46:
			thisCardQuadPic = "QuadPic/QuadPic46";
			break;

			case 47:
			thisCardQuadPic = "QuadPic/QuadPic47";
			break;

			case 48:
			thisCardQuadPic = "QuadPic/QuadPic48";
			break;

			case 49:
			thisCardQuadPic = "QuadPic/QuadPic49";
			break;

			case 50:
			thisCardQuadPic = "QuadPic/QuadPic50";
			break;

			case 51:
			thisCardQuadPic = "QuadPic/QuadPic51";
			break;

			case 52:
			thisCardQuadPic = "QuadPic/QuadPic52";
			break;

			case 53:
			thisCardQuadPic = "QuadPic/QuadPic53";
			break;

			case 54:
			thisCardQuadPic = "QuadPic/QuadPic54";
			break;

			case 55:
			thisCardQuadPic = "QuadPic/QuadPic55";
			break;

			case 56:
			thisCardQuadPic = "QuadPic/QuadPicBT1";
			break;

			case 57:
			thisCardQuadPic = "QuadPic/QuadPicBT2";
			break;

			case 58:
			thisCardQuadPic = "QuadPic/QuadPicBT3";
			break;

			case 59:
			thisCardQuadPic = "QuadPic/QuadPicBT4";
			break;

			case 60:
			thisCardQuadPic = "QuadPic/QuadPicBT5";
			break;

			case 61:
			thisCardQuadPic = "QuadPic/QuadPicBK1";
			break;

			case 62:
			thisCardQuadPic = "QuadPic/QuadPicBK2";
			break;

			case 63:
			thisCardQuadPic = "QuadPic/QuadPicBK3";
			break;

			case 64:
			thisCardQuadPic = "QuadPic/QuadPicBK4";
			break;

			case 65:
			thisCardQuadPic = "QuadPic/QuadPicBK5";
			break;

			case 66:
			thisCardQuadPic = "QuadPic/QuadPicSP1";
			break;

			// Numbers above 66 or below 0 only log a message. The load below then uses whatever
			// path an earlier call left in thisCardQuadPic.
			default:
			print ("Incorrect cardNumber.");
			break;
		}		

        var instan2 = Instantiate(Resources.Load(thisCardQuadPic, typeof(GameObject))) as GameObject;
		instan2.transform.parent = this.transform;		
		instan2.transform.localPosition = new Vector3(0F, 5, 0);
	}	
		
	
	/// <summary>
	/// Marks the card as camouflaged and attaches a net 55 units up, above the 5-unit picture. The
	/// next Strike clears the flag and removes this child by its clone name, so the two must stay
	/// in step.
	/// </summary>
	public void getCamoPic()
	{
		if(Variables.enemyDeckName != "SEA")
		{
			isCamoNet = true;
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadCamo1", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 55, 0);
		}
		if(Variables.enemyDeckName == "SEA")
		{
			isCamoNet = true;
			var instan2 = Instantiate(Resources.Load("QuadPic/QuadCamo2", typeof(GameObject))) as GameObject;
			instan2.transform.parent = this.transform;
			instan2.transform.localPosition = new Vector3(0F, 55, 0);
		}
	}
}
