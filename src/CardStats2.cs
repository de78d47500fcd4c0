/*
 * Holds one card's stats and flags, shows them on text labels every frame, and attaches a picture
 * prefab under the card based on those stats. Start first hides all four icons and shows the ones
 * matching the flags. It then overrides the stats for boss-special enemy cards, for the Player1
 * and Enemy1 boss cards, and for the WINTROPHY class, and only after that calls getCardPic, so the
 * picture reflects the adjusted values. Strike and Booster change the stats from outside. Update
 * notices when defence reaches zero or below and starts DestroyCard once; that coroutine plays
 * effects, reports to GameController for boss cards and finally destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CardStats2 : MonoBehaviour
{

    public int cardNumber;
    public string cardName;
    public int cardFuel;
    public int cardPower;
    public int cardDefence;
    /// <summary>
    /// Default class; the only other class value checked in the code is WINTROPHY, which rolls
    /// random stats in Start.
    /// </summary>
    public string cardClass = "NORM";
    /// <summary>
    /// Each of these flags switches its matching icon on in Start; isBunker is also checked every
    /// frame in Update, where it forces isStrike off.
    /// </summary>
    public bool isProvoc;
    public bool isStrike;
    public bool isBooster;
    public bool isBunker;
    public bool isBossSpecial;
    /// <summary>
    /// True by default; selects the normal-card picture tables in getCardPic. Boss-special enemy
    /// cards clear it so they skip those tables.
    /// </summary>
    public bool isNormal = true;
    /// <summary>
    /// Set as the destroy coroutine starts so that it starts only once. Update keeps seeing defence
    /// at or below zero during the coroutine's one-second wait.
    /// </summary>
    public bool isStartedOnce;
    /// <summary>
    /// Set the first time a boss card's defence drops below 10, so the fire effect is spawned only
    /// once; nothing in this class resets it.
    /// </summary>
    public bool isGoingLow;
    public GameObject Explo1;
    public GameObject ShieldIcon;
    public GameObject StrikeIcon;
    public GameObject ServiceIcon;
    public GameObject BunkerIcon;
    /// <summary>
    /// Text1 shows fuel, Text2 power and Text4 defence; Text3, Text3a and Text3b all show the name.
    /// </summary>
    public TextMesh Text1;
    public TextMesh Text2;
    public TextMesh Text3;
    public TextMesh Text3a;
    public TextMesh Text3b;
    public TextMesh Text4;
    public bool canBeAttacked = true;


    void Start()
    {

        // Hide every icon first so that only the flags set on this instance turn icons back on.
        ShieldIcon.SetActive(false);
        StrikeIcon.SetActive(false);
        ServiceIcon.SetActive(false);
        BunkerIcon.SetActive(false);

        if (isBooster == true)
            ServiceIcon.SetActive(true);

        if (isStrike == true)
            StrikeIcon.SetActive(true);

        if (isProvoc == true)
            ShieldIcon.SetActive(true);

        if (isBunker == true)
            BunkerIcon.SetActive(true);

        // Enemy-side boss-special cards are rewritten to fixed stats of 2 fuel, 1 power and 1
        // defence, with bunker and provoc set. The icons are re-synced here because the flag
        // checks above have already run. With isNormal false and defence 1, getCardPic then adds
        // only the bunker picture QuadPic31. The new name matches none of the shop-card names.
        if (isBossSpecial == true)
        {
            if ((gameObject.tag == "Enemy") || (gameObject.tag == "EnemyHand"))
            {
                cardFuel = 2;
                cardPower = 1;
                cardDefence = 1;
                cardName = "Anti-Tank Mine";
                isBunker = true;
                isNormal = false;
                isBooster = false;
                ServiceIcon.SetActive(false);
                isStrike = false;
                StrikeIcon.SetActive(false);
                isProvoc = true;
                ShieldIcon.SetActive(true);
                BunkerIcon.SetActive(true);
            }
        }

        // Enemy boss card: defence is taken from the static enemyBossHealth value, with power 0
        // and fuel 2. If isNormal is still true, power 0 matches no row of the normal picture
        // tables, so no picture comes from them.
        if (gameObject.tag == "Enemy1")
        {
            cardDefence = Variables.enemyBossHealth;

            cardPower = 0;
            cardFuel = 2;
            isBooster = false;
            StrikeIcon.SetActive(false);
            ShieldIcon.SetActive(true);
            ServiceIcon.SetActive(true);
        }

        // Player boss card, set up the same way as Enemy1 but with defence taken from
        // playerBossHealth.
        if (gameObject.tag == "Player1")
        {
            cardDefence = Variables.playerBossHealth;
            cardPower = 0;
            cardFuel = 2;
            isBooster = false;
            StrikeIcon.SetActive(false);
            ShieldIcon.SetActive(true);
            ServiceIcon.SetActive(true);
        }

        // Random.Range on ints excludes the upper bound, so fuel is 5 to 7 and defence and power
        // are 4 up to fuel minus one. For example, fuel 5 gives defence 4 and power 4, while fuel
        // 7 allows 4, 5 or 6 for each.
        if (cardClass == "WINTROPHY")
        {
            cardFuel = Random.Range(5, 8);
            cardDefence = Random.Range(4, cardFuel);
            cardPower = Random.Range(4, cardFuel);
        }

        // Called last so the picture uses the stats after every override above. It is called only
        // here, so later changes from Strike or Booster update the labels but not the picture.
        getCardPic();

    }

    // Update is called once per frame
    void Update()
    {
        // The labels are rewritten every frame, so stat changes from Strike, Booster or other
        // scripts show up without any extra call.
        Text1.text = cardFuel.ToString();
        Text2.text = cardPower.ToString();
        Text4.text = cardDefence.ToString();
        Text3.text = cardName.ToString();
        Text3a.text = cardName.ToString();
        Text3b.text = cardName.ToString();

        // A bunker can never be a strike card; this is enforced every frame, so setting isStrike
        // later has no lasting effect while isBunker is true. The strike icon is not touched here.
        if (isBunker == true)
            isStrike = false;


        // Zero or negative defence triggers destruction. Without the flag, every frame of the
        // one-second wait would start another coroutine, duplicating the effects and game-over
        // calls.
        if (cardDefence <= 0 && isStartedOnce == false)
        {
            isStartedOnce = true;
            StartCoroutine(DestroyCard());
        }


        // Boss cards only: the first time defence is below 10, a fire effect is attached. A boss
        // whose starting health is already below 10, for example 8, gets it on the first frame.
        if (gameObject.tag == "Player1" || gameObject.tag == "Enemy1")
        {
            if (isGoingLow == false && cardDefence < 10)
            {
                isGoingLow = true;

                // The effect is loaded from the Resources folder and parented to the card 300
                // units above its origin in local space, so it moves with the card and is
                // destroyed with it.
                GameObject instan2 = Instantiate(Resources.Load("Explos/Fire1", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform;
                instan2.transform.localPosition = new Vector3(0f, 300f, 0f);
            }
        }
    }

    /// <summary>
    /// Only Pow is applied, and defence is not clamped. For example, defence 3 hit by Strike(5, 0)
    /// becomes -2, which the zero-or-below check in Update treats as destroyed.
    /// </summary>
    public void Strike(int Pow, int Def)
    {
        cardDefence -= Pow;
    }

    /// <summary>
    /// Adds Pow to power and Rep to defence; negative arguments lower them. Raising defence here
    /// after it hit zero does not stop a destroy that has already started.
    /// </summary>
    public void Booster(int Pow, int Rep)
    {
        cardPower += Pow;
        cardDefence += Rep;
    }

    /// <summary>
    /// Destruction sequence started once from Update. Effects are spawned unparented in world space
    /// so they outlive the card, which is destroyed at the end.
    /// </summary>
    IEnumerator DestroyCard()
    {
        // The card stays in play for one second before any effect is spawned; labels keep updating
        // during this time.
        yield return new WaitForSeconds(1.0f);

        // The explosion prefab is placed 100 units above the card's world position.
        Vector3 showExplo = new Vector3(0f, 100f, 0f);
        Vector3 exploPos = gameObject.transform.position + showExplo;
        Quaternion exploRot = Quaternion.identity;
        Instantiate(Explo1, exploPos, exploRot);

        // The death-sound prefab is instantiated at its default position, since no position is
        // given.
        Instantiate(Resources.Load("Sounds/RandomDeathSound", typeof(GameObject)));

        // Ordinary player and enemy cards leave a burn effect 200 units above them: Burn1 for the
        // player side and Burn2 for the enemy side.
        if (gameObject.tag == "Player")
        {
            Vector3 korektus = new Vector3(0f, 200f, 0f);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
        }

        if (gameObject.tag == "Enemy")
        {
            Vector3 korektus = new Vector3(0f, 200f, 0f);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
        }

        // Boss cards report the end of the game: the object named GameController is looked up and
        // GameOver gets true when the Enemy1 card dies and false when the Player1 card dies. The
        // half-second wait delays the boss effects and the destroy that follow.
        if (gameObject.tag == "Player1" || gameObject.tag == "Enemy1")
        {
            GameObject gameover = GameObject.Find("GameController");
            GameController finish = gameover.GetComponent<GameController>();
            if (gameObject.tag == "Enemy1")
            {
                finish.GameOver(true);
            }
            else
            {
                finish.GameOver(false);
            }
            yield return new WaitForSeconds(0.5f);
        }

        // Player boss finale: destroy sound, Burn1 and the boss explosion, all 200 units above the
        // card.
        if (gameObject.tag == "Player1")
        {
            Vector3 korektus = new Vector3(0f, 200f, 0f);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("DestroySound3", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/Burn1", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
        }

        // Enemy boss finale, matching the player one except that it uses Burn2.
        if (gameObject.tag == "Enemy1")
        {
            Vector3 korektus = new Vector3(0f, 200f, 0f);
            Vector3 Upper = transform.position + korektus;
            Quaternion Rotat = Quaternion.identity;
            Instantiate(Resources.Load("DestroySound3", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/Burn2", typeof(GameObject)), Upper, Rotat);
            Instantiate(Resources.Load("Explos/ExploBoss", typeof(GameObject)), Upper, Rotat);
        }

        // Removes the card together with its child picture and any attached fire effect.
        Destroy(gameObject);

    }

    /// <summary>
    /// Attaches picture prefabs chosen from the current stats. Normal cards use a table of defence
    /// rows (1 to 6, then 7 and up) against power columns; boosters are chosen by power, bunkers by
    /// defence 1 to 3, and boss-special cards by name. The groups are independent ifs, so a card
    /// that is both normal and a booster gets two pictures, while zero or negative values, or power
    /// 0 on a normal card, match nothing. For example, a normal card with defence 2 and power 3
    /// gets QuadPic13.
    /// </summary>
    public void getCardPic()
    {
        // NORMAL CARDS
        if (isNormal == true && cardDefence == 1)
        {
            if (cardPower == 1)
            {
                // Parenting first and then setting localPosition places the picture 5 units above
                // the card's origin in the card's own space, so it follows the card.
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic1", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic29", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic42", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic4", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic28", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            // In the defence 1 to 5 rows, every power of 6 or more shares one picture.
            if (cardPower >= 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic38", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        if (isNormal == true && cardDefence == 2)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic11", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic12", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic13", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic14", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic15", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic37", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        if (isNormal == true && cardDefence == 3)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic18", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic19", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic20", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic21", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic22", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic37", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        if (isNormal == true && cardDefence == 4)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic25", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic26", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic27", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic2", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic5", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic48", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        if (isNormal == true && cardDefence == 5)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic6", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic7", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic16", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic17", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic23", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic49", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        // Defence 6 is the first row that gives power 6 its own picture; 7 or more shares the last
        // one.
        if (isNormal == true && cardDefence == 6)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic32", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic33", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic34", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic35", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic36", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic46", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 7)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic47", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        // Catches every defence of 7 or more, which includes boss cards with large health values.
        if (isNormal == true && cardDefence >= 7)
        {
            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic39", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic40", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic41", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 4)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic3", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 5)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic43", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 6)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic44", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 7)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic45", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        // Booster pictures depend only on power; power 0 has its own picture, and 3 or more share
        // one.
        if (isBooster == true)
        {
            if (cardPower == 0)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic0", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic00", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic9", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardPower >= 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic8", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }
        }

        // Bunker pictures exist only for defence 1 to 3; a bunker with more defence gets none from
        // this group. A bunker that still has isNormal set also gets a normal-table picture.
        if (isBunker == true)
        {
            if (cardDefence == 1)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic31", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardDefence == 2)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic30", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardDefence == 3)
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic10", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

        }

        // SHOP CARDS

        if (isBossSpecial == true)
        {

            if (cardName == "ShopCard1")
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic100", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardName == "ShopCard2")
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic101", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardName == "ShopCard3")
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic102", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

            if (cardName == "ShopCard4")
            {
                GameObject instan2 = Instantiate(Resources.Load("QuadPic/QuadPic103", typeof(GameObject))) as GameObject;
                instan2.transform.parent = transform; instan2.transform.localPosition = new Vector3(0f, 5f, 0f);
            }

        }
    }
}
