/*
 * Rolls a random card's cost, power and defence when the object starts, may turn it into a special
 * kind (strike, provocation, booster, double card, bunker, boss or trophy), and then attaches a
 * matching picture prefab. Start runs these rolls in a fixed order in which later steps overwrite
 * earlier ones, and it ends with getCardPic so the picture reflects the final stats. Each frame
 * Update copies the stats into the TextMesh labels and watches defence. Strike and Booster, called
 * from outside, change that defence; once it reaches zero or below, the DestroyCard coroutine
 * spawns effects, ends the game through GameController if the card is a boss, and destroys the
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CardStatsOLD : MonoBehaviour
{

    /// <summary>
    /// cardClass defaults to "NORM", and only the value "WINTROPHY" changes behaviour, in the last
    /// stat override of Start; cardName has no initializer here and always gets its value in Start.
    /// </summary>
    public string cardName, cardClass = "NORM";
    public int cardFuel, cardPower, cardDefence;
    /// <summary>
    /// isNormal, isBooster and isBunker choose which picture table getCardPic uses. isBossSpecial
    /// is read in Start and in every Update, so it has to be set before the object starts.
    /// isStartedOnce and isGoingLow are one-shot latches used by Update.
    /// </summary>
    public bool isProvoc, isStrike, isBooster, isBunker, isNormal = true, canBeAttacked = true, isBossSpecial, isStartedOnce, isGoingLow;
    /// <summary>
    /// Start toggles every icon, and DestroyCard instantiates Explo1, so all four must be assigned
    /// in the inspector.
    /// </summary>
    public GameObject Explo1, ShieldIcon, StrikeIcon, ServiceIcon;
    /// <summary>
    /// Text1 shows fuel, Text2 power and Text4 defence, while Text3, Text3a and Text3b all show the
    /// name; Update rewrites them every frame.
    /// </summary>
    public TextMesh Text1, Text2, Text3, Text3a, Text3b, Text4;


    // Use this for initialization
    void Start()
    {
        // All icons start hidden, and the special-card steps below switch on only the ones they
        // need.
        ShieldIcon.SetActive(false);
        StrikeIcon.SetActive(false);
        ServiceIcon.SetActive(false);

        isBooster = false;
        isNormal = true;
        // A plain card keeps this default name unless a later roll renames it.
        cardName = "Win Trophy";


        // Both round checks can pass at once (for example player round 1 and enemy round 3), and
        // then the second one wins. Integer Random.Range excludes its upper bound, so early fuel
        // is 1 to 3 and later fuel is 1 to 7.
        if (Variables.currentRoundPlayer <= 2 || Variables.currentRoundEnemy <= 2)
        {
            cardFuel = Random.Range(1, 4);
        }

        if (Variables.currentRoundPlayer > 2 || Variables.currentRoundEnemy > 2)
        {
            cardFuel = Random.Range(1, 8);
        }

        // Defence is 1 to cardFuel-1, and when cardFuel is 1 the range is empty, so Unity returns
        // the minimum, 1. Power is then set so that power plus defence equals fuel plus one: fuel
        // 5 with defence 2 gives power 4, and fuel 1 gives 1/1.
        cardDefence = Random.Range(1, cardFuel);
        cardPower = cardFuel - cardDefence + 1;

        // A roll of 9 or 10 out of 1..10 (a 20% chance) makes a card whose power is at least its
        // defence strike first.
        int rndStrike = Random.Range(1, 11);
        if (rndStrike >= 9 && cardDefence <= cardPower)
        {
            {
                isStrike = true;
                StrikeIcon.SetActive(true);
                cardName = "Strike First";
            }
        }

        // Only a 10 (a 10% chance) makes a card whose defence is at least its power a provocation.
        // When power equals defence, both this step and the strike step can apply, which leaves
        // both flags and both icons on and the name set to Provocation.
        int rndProvoc = Random.Range(1, 11);
        if (rndProvoc >= 10 && cardDefence >= cardPower)
        {
            {
                isProvoc = true;
                ShieldIcon.SetActive(true);
                cardName = "Provocation";
            }
        }


        // Range -5..14 gives 20 values, so each special case from 10 to 14 has a 1 in 20 chance;
        // the other 15 values leave the card as rolled.
        int rndBoostCard = Random.Range(-5, 15);
        if (rndBoostCard == 10)
        {
            // Case 10 makes a 1/1/1 booster. The service icon replaces the strike and shield
            // icons, while isStrike stays set.
            isBooster = true;
            isNormal = false;

            cardPower = 1;
            cardDefence = 1;
            cardFuel = 1;
            cardName = "Atk+ / Def+";

            isStrike = true;
            ServiceIcon.SetActive(true);
            StrikeIcon.SetActive(false);
            isProvoc = false;
            ShieldIcon.SetActive(false);

            // After round 5 this booster gets defence 1 to 2 and power 1 to 4, and its fuel stays
            // 1.
            if (Variables.currentRoundPlayer > 5 || Variables.currentRoundEnemy > 5)
            {
                cardDefence = Random.Range(1, 3);
                cardPower = Random.Range(1, 5);
            }
        }
        if (rndBoostCard == 11)
        {
            // Case 11 makes a booster with zero fuel and zero power, raised to 2/2 after round 5.
            isBooster = true;
            isNormal = false;

            cardPower = 0;
            cardDefence = 1;
            cardFuel = 0;
            cardName = "Booster Service";

            isStrike = true;
            ServiceIcon.SetActive(true);
            StrikeIcon.SetActive(false);
            isProvoc = false;
            ShieldIcon.SetActive(false);

            if (Variables.currentRoundPlayer > 5 || Variables.currentRoundEnemy > 5)
            {
                cardDefence = 2;
                cardPower = 2;
            }
        }
        if (rndBoostCard == 12)
        {
            // Case 12 keeps the rolled stats and isNormal, and asks DeckController to spawn extra
            // cards for whichever hand holds this card; with any other tag nothing is spawned.
            // After round 5 the count is 1 to 3 instead of 1.
            cardName = "Double Card";
            int howManyCards = 1;
            if (Variables.currentRoundPlayer > 5 || Variables.currentRoundEnemy > 5)
            {
                howManyCards = Random.Range(1, 4);
            }

            if (this.gameObject.tag == "EnemyHand")
            {
                GameObject DeckCont;
                // This needs a scene object named DeckController that carries a DeckController
                // component.
                DeckCont = GameObject.Find("DeckController");
                DeckController deckScript = DeckCont.GetComponent<DeckController>();
                deckScript.SpawnEnemyCards(howManyCards);
            }

            if (this.gameObject.tag == "PlayerHand")
            {
                GameObject DeckCont;
                DeckCont = GameObject.Find("DeckController");
                DeckController deckScript = DeckCont.GetComponent<DeckController>();
                deckScript.SpawnPlayerCards(howManyCards);
            }
        }

        if (rndBoostCard == 13)
        {
            // Cases 13 and 14 set fixed stats and only mark the card as a bunker; the bunker step
            // below applies the flag's effects.
            cardFuel = 3;
            cardPower = 1;
            cardDefence = 3;
            cardName = "Heavy Bunker";
            isBunker = true;
        }

        if (rndBoostCard == 14)
        {
            cardFuel = 2;
            cardPower = 1;
            cardDefence = 2;
            cardName = "Anti-Tank Gun";
            isBunker = true;
        }


        // A boss-special card tagged Enemy or EnemyHand becomes this fixed bunker, replacing the
        // stats rolled above.
        if (isBossSpecial == true)
        {
            if (this.gameObject.tag == "Enemy" || this.gameObject.tag == "EnemyHand")
            {
                cardFuel = 2;
                cardPower = 1;
                cardDefence = 1;
                cardName = "Anti-Tank Mine";
                isBunker = true;
            }
        }



        // Any bunker, whether it comes from case 13, case 14 or the boss special, is made
        // non-normal: its strike and booster flags and icons are cleared, and provocation with the
        // shield icon is forced on.
        if (isBunker == true)
        {
            isBunker = true;
            isNormal = false;
            isBooster = false;
            ServiceIcon.SetActive(false);
            isStrike = false;
            StrikeIcon.SetActive(false);
            isProvoc = true;
            ShieldIcon.SetActive(true);
        }

        // Cards tagged Enemy1 or Player1 take their defence from the boss health stored in
        // Variables and get zero power. The same tags drive the low-health fire in Update and the
        // game-over call in DestroyCard.
        if (this.gameObject.tag == "Enemy1")
        {
            cardDefence = Variables.enemyBossHealth;
            cardPower = 0;
            cardFuel = 2;
            isBooster = false;
            StrikeIcon.SetActive(false);
            ShieldIcon.SetActive(true);
            ServiceIcon.SetActive(true);
        }
        if (this.gameObject.tag == "Player1")
        {
            cardDefence = Variables.playerBossHealth;
            cardPower = 0;
            cardFuel = 2;
            isBooster = false;
            StrikeIcon.SetActive(false);
            ShieldIcon.SetActive(true);
            ServiceIcon.SetActive(true);
        }

        // The trophy reroll comes last, so it overrides every earlier step: fuel is 5 to 7, and
        // defence and power are each 4 to fuel-1. For example, fuel 5 gives 4/4 because Range(4,
        // 5) can only return 4.
        if (cardClass == "WINTROPHY")
        {
            cardFuel = Random.Range(5, 8);
            cardDefence = Random.Range(4, cardFuel);
            cardPower = Random.Range(4, cardFuel);
        }

        // This call must come after every stat change above, because the picture is chosen once
        // from the final values and is not refreshed when Strike or Booster later change them.
        getCardPic();
    }

    // Update is called once per frame
    void Update()
    {
        // The labels are rewritten every frame, so changes made by Strike and Booster appear
        // without any extra call.
        Text1.text = cardFuel.ToString();
        Text2.text = cardPower.ToString();
        Text4.text = cardDefence.ToString();
        Text3.text = cardName.ToString();
        Text3a.text = cardName.ToString();
        Text3b.text = cardName.ToString();

        // A boss-special card tagged Enemy loses its strike flag every frame, so anything that
        // sets the flag again is undone on the next Update.
        if (isBossSpecial == true)
        {
            if (this.gameObject.tag == "Enemy")
            {
                isStrike = false;
            }
        }


        // isStartedOnce makes the destroy coroutine start only once; without it, a new coroutine
        // would start on every frame of the one-second delay before destruction.
        if (cardDefence <= 0)
        {
            if (isStartedOnce == false)
            {
                isStartedOnce = true;
                StartCoroutine(DestroyCard());
            }
        }

        // When a boss card's defence drops below 10, the fire effect spawns once, 300 units above
        // the card. A boss that starts below 10 shows it on its first frame.
        if (this.gameObject.tag == "Player1" || this.gameObject.tag == "Enemy1")
        {
            if (isGoingLow == false && cardDefence < 10)
            {
                isGoingLow = true;
                Vector3 position = new Vector3(0, 300, 0);
                Vector3 FinalPosition = this.gameObject.transform.position + position;
                Quaternion rotation = Quaternion.identity;
                Instantiate(Resources.Load("Explos/Fire1", typeof(GameObject)), FinalPosition, rotation);
            }
        }
    }

    /// <summary>
    /// Damage is subtracted from defence with no lower bound. A result of zero or below is caught
    /// by the next Update, which starts DestroyCard.
    /// </summary>
    public void Strike(int Pow, int Def)
    {
        cardDefence = cardDefence - Pow;
    }

    /// <summary>
    /// Adds to power and defence, and the picture chosen in Start stays as it was.
    /// </summary>
    public void Booster(int Pow, int Rep)
    {
        cardPower = cardPower + Pow;
        cardDefence = cardDefence + Rep;
    }

    /// <summary>
    /// The one-second delay keeps the card visible after its defence runs out; only then are the
    /// explosion (100 units up) and the death sound created.
    /// </summary>
    IEnumerator DestroyCard()
    {
        yield return new WaitForSeconds(1f);

        Vector3 showExplo = new Vector3(0, 100, 0);
        Vector3 exploPos = this.gameObject.transform.position + showExplo;
        Quaternion exploRot = Quaternion.identity;
        Instantiate(Explo1, exploPos, exploRot);

        Instantiate(Resources.Load("Sounds/RandomDeathSound", typeof(GameObject)));



        // Cards tagged Player or Enemy get a burn effect 200 units up, with a separate prefab for
        // each side.
        if (this.gameObject.tag == "Player")
        {
            Vector3 korektus = new Vector3(0, 200, 0);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
        }
        if (this.gameObject.tag == "Enemy")
        {
            Vector3 korektus = new Vector3(0, 200, 0);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
        }



        // A destroyed boss card ends the game: GameOver gets true when Enemy1 falls and false when
        // Player1 falls. The half-second wait then delays the boss explosion effects below.
        if (this.gameObject.tag == "Player1" || this.gameObject.tag == "Enemy1")
        {

            GameObject gameover;
            gameover = GameObject.Find("GameController");
            GameController finish = gameover.GetComponent<GameController>();
            if (this.gameObject.tag == "Enemy1")
            {
                finish.GameOver(true);
            }
            else
            {
                finish.GameOver(false);
            }

            yield return new WaitForSeconds(0.5f);
        }

        if (this.gameObject.tag == "Player1")
        {
            Vector3 korektus = new Vector3(0, 200, 0);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("DestroySound3", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
        }
        if (this.gameObject.tag == "Enemy1")
        {
            Vector3 korektus = new Vector3(0, 200, 0);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("DestroySound3", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
        }



        // The card is removed only after all effects have been spawned. Those effects are
        // instantiated without a parent, so they outlive it.
        Destroy(this.gameObject);
    }



    /// <summary>
    /// Picks a picture prefab from the card's final state and attaches it as a child 5 units up.
    /// Normal cards use a table keyed by defence (1 to 5, then 6 and above) and power, boosters use
    /// power alone, and bunkers use defence 1 to 3. Start leaves at most one of isNormal, isBooster
    /// and isBunker set, so at most one picture is added. Cases outside these tables, such as a
    /// boss card with power 0, get none.
    /// </summary>
    public void getCardPic()
    {

        if (isNormal == true && cardDefence == 1)
        {
            if (cardPower == 1)
            {
                // Setting the local position after parenting places the picture relative to the
                // card, and the parenting makes it follow the card.
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic1", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic2", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic3", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic4", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic5", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 6)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic38", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        if (isNormal == true && cardDefence == 2)
        {
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic11", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic12", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic13", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic14", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic15", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 6)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic37", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        if (isNormal == true && cardDefence == 3)
        {
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic18", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic19", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic20", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic21", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic22", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 6)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic37", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        if (isNormal == true && cardDefence == 4)
        {
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic25", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic26", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic27", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic28", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            // For defence 4, and for defence 6 and above, every power from 5 up shares one
            // picture; the other rows give power 5 its own picture and split at 6.
            if (cardPower >= 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic29", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        if (isNormal == true && cardDefence == 5)
        {
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic6", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic7", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic16", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic17", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic23", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 6)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic24", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        if (isNormal == true && cardDefence >= 6)
        {
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic32", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic33", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic34", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 4)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic35", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 5)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic36", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        // Booster pictures depend on power only: 0, 1, 2, or 3 and above.
        if (isBooster == true)
        {
            if (cardPower == 0)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic0", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic00", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic9", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardPower >= 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic8", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



        // Bunker pictures depend on defence only, so a bunker whose defence was raised to 4 or
        // more gets no picture.
        if (isBunker == true)
        {
            if (cardDefence == 1)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic31", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardDefence == 2)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic30", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
            if (cardDefence == 3)
            {
                GameObject spawnedImage = Instantiate(Resources.Load("QuadPic/QuadPic10", typeof(GameObject))) as GameObject;
                spawnedImage.transform.parent = transform;
                spawnedImage.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }



    }
}
