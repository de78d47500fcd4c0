/*
 * Sets up one match of a card game in a Unity scene. It builds matching player and enemy decks as
 * lists of CardTemp data, appends cards bought through the static Variables counters, and shuffles
 * both lists. It then deals from the front of each list by instantiating card prefabs and copying
 * each entry's values into the prefab's CardStats. Start fixes the order: restore saved values,
 * place a table prefab, build the decks, add shop cards, shuffle, then deal five cards to each
 * side. Dealing, boss spawning and the Arrange methods all find cards by tag, so the tag a spawn
 * sets decides which row a card joins and which layout method moves it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DeckController : MonoBehaviour
{

    /// <summary>
    /// Player draw pile, where index 0 is the next card dealt. SpawnPlayerCards reads entries 0 to
    /// howMany-1, and ClearPlayerDeck then removes that many from the front. PlayerDeckInitialize
    /// replaces this list with a new one, so anything added before that call is lost.
    /// </summary>
    public List<CardTemp> playerDeck;
    /// <summary>
    /// Enemy draw pile with the same front-first rule. EnemyDeckInitialize fills it, and
    /// SpawnEnemyCards and ClearEnemyDeck consume it.
    /// </summary>
    public List<CardTemp> enemyDeck;
    private GameObject newCardPlayer;
    private GameObject newCardEnemy;
    public GameObject[] sortCards;
    public GameObject PanelSUPER;

    /// <summary>
    /// Builds a fresh 65-entry list in a fixed order; that order only matters until ShufflerPlayer
    /// runs. The first argument is a running id taken from i++, so inserting or removing a line
    /// renumbers every card after it.
    /// </summary>
    public void PlayerDeckInitialize()
    {
        playerDeck = new List<CardTemp>();
        // Post-increment passes the current value and then bumps it, so the first card gets id 1
        // and the last gets id 65.
        int i = 1;
        // The entries are grouped by their first numeric argument, which rises block by block from
        // 1 up to 7. Within a block the other two numbers and the six-flag pattern vary.
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 1, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 1, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 2, 1, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 2, 1, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 3, 2, true, true, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 1, true, true, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 3, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 1, true, true, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 1, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 3, 2, true, false, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 1, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 2, 2, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 3, 3, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 3, 2, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 2, 3, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 1, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 2, 2, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 2, 2, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 3, 1, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 1, 4, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 5, 1, true, false, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 2, 4, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 2, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 4, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 5, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 2, 5, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 3, 5, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 3, 5, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 4, 5, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 5, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 4, 2, 7, true, false, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 2, 7, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 5, 6, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 5, 4, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 4, 2, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 4, 6, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 4, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 3, 6, true, true, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 4, 5, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 5, 4, 4, true, false, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 6, 4, 7, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 6, 5, 4, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 6, 6, 7, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 6, 5, 2, true, false, true, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 6, 6, 5, true, true, false, false, false, false));

        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 7, 6, 6, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 7, 8, 6, true, false, false, false, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 7, 7, 7, true, false, false, false, false, false));

        // From here the seventh argument flips to false. These five entries, ids 56 to 60, share
        // the flag pattern false, false, true, true, false, false, and their first numeric value
        // starts at 0.
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 0, 0, 1, false, false, true, true, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 0, 0, 2, false, false, true, true, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 1, false, false, true, true, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 2, false, false, true, true, false, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 2, false, false, true, true, false, false));


        // The last five entries, ids 61 to 65, use the pattern false, true, false, false, true,
        // false. Id 61 is also the number the boss-special spawners hard-code.
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 1, false, true, false, false, true, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 1, 2, false, true, false, false, true, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 1, 2, 2, false, true, false, false, true, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 2, 2, 3, false, true, false, false, true, false));
        playerDeck.Add(new CardTemp(i++, "KartaPL", "NORM", 3, 3, 3, false, true, false, false, true, false));


    }

    /// <summary>
    /// Builds the enemy list from the same 65 stat rows as PlayerDeckInitialize, in the same order,
    /// differing only in the name string. A balance change has to be made in both methods to keep
    /// the two sides equal.
    /// </summary>
    public void EnemyDeckInitialize()
    {
        enemyDeck = new List<CardTemp>();
        // Ids run 1 to 65 again, so a player card and an enemy card can share an id.
        int i = 1;
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 1, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 1, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 2, 1, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 2, 1, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 3, 2, true, true, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 1, true, true, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 3, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 1, true, true, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 1, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 3, 2, true, false, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 1, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 2, 2, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 3, 3, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 3, 2, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 2, 3, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 1, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 2, 2, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 2, 2, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 3, 1, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 1, 4, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 5, 1, true, false, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 2, 4, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 2, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 4, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 5, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 2, 5, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 3, 5, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 3, 5, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 4, 5, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 5, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 4, 2, 7, true, false, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 2, 7, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 5, 6, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 5, 4, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 4, 2, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 4, 6, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 4, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 3, 6, true, true, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 4, 5, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 5, 4, 4, true, false, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 6, 4, 7, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 6, 5, 4, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 6, 6, 7, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 6, 5, 2, true, false, true, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 6, 6, 5, true, true, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 7, 6, 6, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 7, 8, 6, true, false, false, false, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 7, 7, 7, true, false, false, false, false, false));

        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 0, 0, 1, false, false, true, true, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 0, 0, 2, false, false, true, true, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 1, false, false, true, true, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 2, false, false, true, true, false, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 2, false, false, true, true, false, false));


        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 1, false, true, false, false, true, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 1, 2, false, true, false, false, true, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 1, 2, 2, false, true, false, false, true, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 2, 2, 3, false, true, false, false, true, false));
        enemyDeck.Add(new CardTemp(i++, "KartaEN", "NORM", 3, 3, 3, false, true, false, false, true, false));
    }

    /// <summary>
    /// Deals the top howMany player cards into the hand. Precondition: playerDeck holds at least
    /// howMany entries, since entry i is read for each pass and ClearPlayerDeck removes howMany
    /// from the front; with fewer, the list indexer throws ArgumentOutOfRangeException. A howMany
    /// of 0 or less spawns and removes nothing, but ArrangeHand still runs.
    /// </summary>
    public void SpawnPlayerCards(int howMany)
    {
        // The running total grows by the requested count up front, before the loop checks the hand
        // limit.
        RunTime.playerCardCountInGame = RunTime.playerCardCountInGame + howMany;

        for (int i = 0; i < howMany; i++)
        {
            // The hand is searched again on every pass, so cards created earlier in this same loop
            // already count toward the limit. For example, with 4 cards held and howMany 5, passes
            // 0 to 2 spawn cards, and passes 3 and 4 find 7 cards and add nothing.
            GameObject[] playerHand = GameObject.FindGameObjectsWithTag("PlayerHand");
            float numberOfCardsInHand = playerHand.Length;

            // The test is strictly less than 7, so the hand tops out at seven PlayerHand cards.
            if (numberOfCardsInHand < 7)
            {

                // These starting x and z values are provisional, because ArrangeHand overwrites x
                // and z for every hand card after the loop. Only the y of 150 and the 180-degree
                // turn about y remain.
                float xPosition = -2000 + i * 2000;
                float zPosition = -5000f;

                Vector3 position = new Vector3(xPosition, 150f, zPosition);
                Quaternion qua = Quaternion.Euler(0f, 180f, 0f);
                    
                // The KartaPL prefab must exist as a GameObject under a Resources folder. If the
                // load returns null, Instantiate throws before any stats are copied.
                GameObject newCardPlayer = Instantiate(Resources.Load("KartaPL", typeof(GameObject)), position, qua) as GameObject;


                // DragCard is added here because ArrangeHand writes back_position through
                // GetComponent<DragCard>(). Without it, that call would throw
                // NullReferenceException on this card.
                newCardPlayer.gameObject.AddComponent<DragCard>();
                // This tag admits the card to the next pass's hand-limit count and makes
                // ArrangeHand position it.
                newCardPlayer.gameObject.tag = "PlayerHand";
                // Every CardStats field is copied from playerDeck[i], the entry at the same loop
                // index. Each GetComponent call repeats the same component lookup on the new
                // object.
                newCardPlayer.gameObject.GetComponent<CardStats>().cardNumber = playerDeck[i].cardNumber;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardName = playerDeck[i].cardName;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardClass = playerDeck[i].cardClass;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardFuel = playerDeck[i].cardFuel;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardPower = playerDeck[i].cardPower;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardDefence = playerDeck[i].cardDefence;
                newCardPlayer.gameObject.GetComponent<CardStats>().isNormal = playerDeck[i].isNormal;
                newCardPlayer.gameObject.GetComponent<CardStats>().isProvoc = playerDeck[i].isProvoc;
                newCardPlayer.gameObject.GetComponent<CardStats>().isStrike = playerDeck[i].isStrike;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBooster = playerDeck[i].isBooster;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBunker = playerDeck[i].isBunker;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBossSpecial = playerDeck[i].isBossSpecial;

            }

        }

        // Removal happens after the loop, not inside it, because the loop indexes the list by i.
        // Removing entries mid-loop would shift later entries down, and the reads would skip
        // cards.
        ClearPlayerDeck(howMany);
        // Layout runs once, after all new cards exist, so the centred spacing uses the final hand
        // size.
        ArrangeHand();

    }

    /// <summary>
    /// Enemy counterpart of SpawnPlayerCards, with the same precondition on enemyDeck size and the
    /// same limit of seven cards. It adds no drag script and tags its cards EnemyHand.
    /// </summary>
    public void SpawnEnemyCards(int howMany)
    {
        RunTime.enemyCardCountInGame = RunTime.enemyCardCountInGame + howMany;

        for (int i = 0; i < howMany; i++)
        {
            // As on the player side, the search repeats each pass, so cards made earlier in this
            // loop count toward the limit.
            GameObject[] enemyHand = GameObject.FindGameObjectsWithTag("EnemyHand");
            float numberOfCardsInHand = enemyHand.Length;


            if (numberOfCardsInHand < 7)
            {

                // x starts at -6000, -4000, -2000 and so on, with z at 5000, but ArrangeEnemyHand
                // moves x and z afterwards. Only y 0 and the rotation remain.
                float xPosition = -6000 + i * 2000;
                float zPosition = 5000f;

                Vector3 position = new Vector3(xPosition, 0f, zPosition);
                Quaternion qua = Quaternion.Euler(0f, 180f, 0f);

                // ArrangeEnemyHand reads TapHoldScaleUp from every EnemyHand card and nothing here
                // adds it, so the KartaEN prefab must already carry that component.
                GameObject newCardEnemy = Instantiate(Resources.Load("KartaEN", typeof(GameObject)), position, qua) as GameObject;

                newCardEnemy.gameObject.tag = "EnemyHand";
                // Each CardStats field is copied from enemyDeck[i], the entry at the same loop
                // index.
                newCardEnemy.gameObject.GetComponent<CardStats>().cardNumber = enemyDeck[i].cardNumber;
                newCardEnemy.gameObject.GetComponent<CardStats>().cardName = enemyDeck[i].cardName;
                newCardEnemy.gameObject.GetComponent<CardStats>().cardClass = enemyDeck[i].cardClass;
                newCardEnemy.gameObject.GetComponent<CardStats>().cardFuel = enemyDeck[i].cardFuel;
                newCardEnemy.gameObject.GetComponent<CardStats>().cardPower = enemyDeck[i].cardPower;
                newCardEnemy.gameObject.GetComponent<CardStats>().cardDefence = enemyDeck[i].cardDefence;
                newCardEnemy.gameObject.GetComponent<CardStats>().isNormal = enemyDeck[i].isNormal;
                newCardEnemy.gameObject.GetComponent<CardStats>().isProvoc = enemyDeck[i].isProvoc;
                newCardEnemy.gameObject.GetComponent<CardStats>().isStrike = enemyDeck[i].isStrike;
                newCardEnemy.gameObject.GetComponent<CardStats>().isBooster = enemyDeck[i].isBooster;
                newCardEnemy.gameObject.GetComponent<CardStats>().isBunker = enemyDeck[i].isBunker;
                newCardEnemy.gameObject.GetComponent<CardStats>().isBossSpecial = enemyDeck[i].isBossSpecial;
            }

        }

        // As on the player side, removal waits until after the loop so the index-based reads see
        // an unshifted list; the layout then uses the final hand size.
        ClearEnemyDeck(howMany);
        ArrangeEnemyHand();
    }

    /// <summary>
    /// Drops the first howMany entries, which are the cards just dealt. For example, after dealing
    /// 5 from 65 cards, 60 remain and the next deal starts at what was index 5. A count larger than
    /// the list throws ArgumentOutOfRangeException.
    /// </summary>
    public void ClearPlayerDeck(int howMany)
    {
        for (int i = 0; i < howMany; i++)
        {
            playerDeck.RemoveAt(0);
        }
    }

    /// <summary>
    /// Same front removal for enemyDeck, with the same out-of-range rule.
    /// </summary>
    public void ClearEnemyDeck(int howMany)
    {
        for (int i = 0; i < howMany; i++)
        {
            enemyDeck.RemoveAt(0);
        }
    }

    /// <summary>
    /// Appends bought cards to the end of playerDeck, one CardTemp for each unit of each static
    /// shop counter; zero or negative counters add nothing. For example, shopCard1 = 2 and
    /// shopCard4 = 1 take the deck from 65 to 68 cards. Start calls this after
    /// PlayerDeckInitialize, which would otherwise discard them by replacing the list, and before
    /// shuffling so these cards are mixed in.
    /// </summary>
    public void InitializeShoppedCards()
    {
        if (Variables.shopCard1 > 0)
        {
            for(int i = 0; i < Variables.shopCard1; i++)
            {
                // Shop cards all get id 0, so ids stop being unique once any card is bought.
                playerDeck.Add(new CardTemp(0, "ShopCard1", "SHOP", 5, 3, 5, false, true, false, false, false, false));
            }
        }

        if (Variables.shopCard2 > 0)
        {
            for (int i = 0; i < Variables.shopCard2; i++)
            {
                playerDeck.Add(new CardTemp(0, "ShopCard2", "SHOP", 2, 5, 2, false, false, true, false, false, false));
            }
        }

        if (Variables.shopCard3 > 0)
        {
            for (int i = 0; i < Variables.shopCard3; i++)
            {
                playerDeck.Add(new CardTemp(0, "ShopCard3", "SHOP", 5, 4, 5, false, true, false, false, true, false));
            }
        }

        if (Variables.shopCard4 > 0)
        {
            for (int i = 0; i < Variables.shopCard4; i++)
            {
                playerDeck.Add(new CardTemp(0, "ShopCard4", "SHOP", 6, 9, 1, false, false, false, false, false, false));
            }
        }
    }

    /// <summary>
    /// Places up to howMany player cards straight into the Player-tagged row, bypassing the deck
    /// and the hand, with fuel, power and defence supplied by the caller. The limit of seven is
    /// rechecked each pass, as in SpawnPlayerCards. It reads nothing from playerDeck and leaves
    /// RunTime.playerCardCountInGame unchanged.
    /// </summary>
    public void SpawnPlayerBossSpecial(int howMany, int fuelS, int powerS, int defenceS)
    {
        for (int i = 0; i < howMany; i++)
        {
            // Counting happens per pass, so boss cards made earlier in this loop count toward the
            // row's limit of seven.
            GameObject[] player = GameObject.FindGameObjectsWithTag("Player");
            float numberOfList = player.Length;

            if (numberOfList < 7)
            {
                // No position or rotation is given, so the card appears at the prefab's own
                // transform until ArrangeDeck moves its x and z.
                GameObject newCardPlayer = Instantiate(Resources.Load("KartaPL", typeof(GameObject))) as GameObject;

                newCardPlayer.gameObject.GetComponent<CardStats>().isBossSpecial = true;
                // ArrangeDeck writes startPoint through GetComponent<TapToSelectAndStrike>(), so
                // this component has to exist before that call.
                newCardPlayer.gameObject.AddComponent<TapToSelectAndStrike>();
                newCardPlayer.gameObject.tag = "Player";
                // The id, name, class and flags are fixed here rather than taken from a deck
                // entry; only the three numbers come from the arguments.
                newCardPlayer.gameObject.GetComponent<CardStats>().cardNumber = 61;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardName = "KartaPL";
                newCardPlayer.gameObject.GetComponent<CardStats>().cardClass = "NORM";
                newCardPlayer.gameObject.GetComponent<CardStats>().cardFuel = fuelS;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardPower = powerS;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardDefence = defenceS;
                newCardPlayer.gameObject.GetComponent<CardStats>().isNormal = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isProvoc = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isStrike = false;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBooster = false;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBunker = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBossSpecial = false;
            }
        }

        ArrangeDeck();
    }

    /// <summary>
    /// Enemy counterpart that fills the Enemy-tagged row under the same seven-card limit. It adds
    /// no script, so ArrangeEnemy relies on the KartaEN prefab already having TapHoldScaleUp.
    /// </summary>
    public void SpawnEnemyBossSpecial(int howMany, int fuelS, int powerS, int defenceS)
    {
        for (int i = 0; i < howMany; i++)
        {
            GameObject[] player = GameObject.FindGameObjectsWithTag("Enemy");
            float numberOfList = player.Length;

            if (numberOfList < 7)
            {
                // As with the player boss card, no transform is passed, so position comes from the
                // prefab until ArrangeEnemy runs.
                GameObject newCardPlayer = Instantiate(Resources.Load("KartaEN", typeof(GameObject))) as GameObject;

                newCardPlayer.gameObject.GetComponent<CardStats>().isBossSpecial = true;
                newCardPlayer.gameObject.tag = "Enemy";
                newCardPlayer.gameObject.GetComponent<CardStats>().cardNumber = 61;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardName = "KartaEN";
                newCardPlayer.gameObject.GetComponent<CardStats>().cardClass = "NORM";
                newCardPlayer.gameObject.GetComponent<CardStats>().cardFuel = fuelS;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardPower = powerS;
                newCardPlayer.gameObject.GetComponent<CardStats>().cardDefence = defenceS;
                newCardPlayer.gameObject.GetComponent<CardStats>().isNormal = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isProvoc = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isStrike = false;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBooster = false;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBunker = true;
                newCardPlayer.gameObject.GetComponent<CardStats>().isBossSpecial = false;
            }
        }

        ArrangeEnemy();
    }

    /// <summary>
    /// Picks one of twelve table prefabs at random. UnityEngine.Random.Range with int arguments
    /// excludes its maximum, so randomTable lies in 1 to 12 and exactly one branch runs. A roll of
    /// 8 loads PlaneTable81, not PlaneTable8.
    /// </summary>
    public void TableInitialize()
    {
        int randomTable = UnityEngine.Random.Range(1, 13);

        if (randomTable == 1)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable1", typeof(GameObject)));
        }
        if (randomTable == 2)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable2", typeof(GameObject)));
        }
        if (randomTable == 3)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable3", typeof(GameObject)));
        }
        if (randomTable == 4)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable4", typeof(GameObject)));
        }
        if (randomTable == 5)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable5", typeof(GameObject)));
        }
        if (randomTable == 6)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable6", typeof(GameObject)));
        }
        if (randomTable == 7)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable7", typeof(GameObject)));
        }
        if (randomTable == 8)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable81", typeof(GameObject)));
        }
        if (randomTable == 9)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable9", typeof(GameObject)));
        }
        if (randomTable == 10)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable10", typeof(GameObject)));
        }
        if (randomTable == 11)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable11", typeof(GameObject)));
        }
        if (randomTable == 12)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable12", typeof(GameObject)));
        }

        // Saving runs after the table is spawned; what gets written is up to SavedVariables.
        SavedVariables.SaveVariables();
    }

    /// <summary>
    /// Spawns the table for the stored Variables.tableNumber. Accepted values are 1 to 12 plus 81,
    /// and any other positive value spawns no table. Values 8 and 81 load different prefabs,
    /// PlaneTable8 and PlaneTable81.
    /// </summary>
    public void TableLoad()
    {
        if (Variables.tableNumber == 1)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable1", typeof(GameObject)));
        }
        if (Variables.tableNumber == 2)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable2", typeof(GameObject)));
        }
        if (Variables.tableNumber == 3)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable3", typeof(GameObject)));
        }
        if (Variables.tableNumber == 4)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable4", typeof(GameObject)));
        }
        if (Variables.tableNumber == 5)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable5", typeof(GameObject)));
        }
        if (Variables.tableNumber == 6)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable6", typeof(GameObject)));
        }
        if (Variables.tableNumber == 7)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable7", typeof(GameObject)));
        }
        if (Variables.tableNumber == 8)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable8", typeof(GameObject)));
        }
        if (Variables.tableNumber == 81)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable81", typeof(GameObject)));
        }
        if (Variables.tableNumber == 9)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable9", typeof(GameObject)));
        }
        if (Variables.tableNumber == 10)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable10", typeof(GameObject)));
        }
        if (Variables.tableNumber == 11)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable11", typeof(GameObject)));
        }
        if (Variables.tableNumber == 12)
        {
            Instantiate(Resources.Load("TablesPlanes/PlaneTable12", typeof(GameObject)));
        }

        SavedVariables.SaveVariables();
    }
    // Start is called before the first frame update
    void Start()
    {
        // Loading comes first because the table choice and InitializeShoppedCards below read
        // static Variables fields.
        SavedVariables.Load();

        // Touches are also reported as mouse input from here on.
        Input.simulateMouseWithTouches = true;

        // Both counters restart at zero before the opening deals add 5 to each.
        RunTime.playerCardCountInGame = 0;
        RunTime.enemyCardCountInGame = 0;

        // A stored table number of 0 picks a random table, a positive one reloads its table, and a
        // negative one places no table.
        if (Variables.tableNumber == 0)
        {
            TableInitialize();
        }

        if (Variables.tableNumber > 0)
        {
            TableLoad();
        }

        // Order matters. Both Initialize calls replace their lists, so shop cards must come after
        // them, and shuffling must come before dealing because the deal takes cards from the
        // front.
        PlayerDeckInitialize();
        EnemyDeckInitialize();
        InitializeShoppedCards();
        // Each deck is shuffled twice; each pass is a complete shuffle on its own.
        ShufflerPlayer();
        ShufflerPlayer();
        ShufflerEnemy();
        ShufflerEnemy();
        // Opening hands of five. Each call also removes those five from its deck and lays out the
        // hand, leaving 60 enemy cards and 60 player cards plus any shop cards.
        SpawnPlayerCards(5);
        SpawnEnemyCards(5);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount == 4)
        {
        }
        if (Input.touchCount ==5)
        {
        }
    }

    /// <summary>
    /// In-place Fisher–Yates shuffle: slot i is swapped with a random slot from i to the end, so a
    /// card is settled once its slot is passed. Random.Range(int, int) excludes its maximum, so r
    /// lies in i to Count-1, and allowing r = i is what keeps every order equally likely. With 3
    /// cards, i = 0 picks from 0..2, i = 1 from 1..2 and i = 2 only 2, giving 3×2×1 = 6 outcomes.
    /// An empty list is left unchanged.
    /// </summary>
    private void ShufflerPlayer()
    {
        for (int i = 0; i < playerDeck.Count; i++)
        {
            CardTemp tmp = playerDeck[i];
            int r = Random.Range(i, playerDeck.Count);
            playerDeck[i] = playerDeck[r];
            playerDeck[r] = tmp;
        }
    }

    /// <summary>
    /// Same shuffle, applied to enemyDeck.
    /// </summary>
    private void ShufflerEnemy()
    {
        for (int i = 0; i < enemyDeck.Count; i++)
        {
            CardTemp tmp = enemyDeck[i];
            int r = Random.Range(i, enemyDeck.Count);
            enemyDeck[i] = enemyDeck[r];
            enemyDeck[r] = tmp;
        }
    }

    /// <summary>
    /// Lays every PlayerHand card in one row centred on x = 0, 1900 units apart, at z -5000,
    /// keeping each card's y. Left-to-right order is the order of the array returned by the tag
    /// search. An empty hand does nothing.
    /// </summary>
    public void ArrangeHand()
    {

        GameObject[] hand = GameObject.FindGameObjectsWithTag("PlayerHand");
        float numberOfCards = hand.Length;
        int spaceBetween = 1900;
        int j = 0;
        foreach (GameObject card in hand)
        {
            Vector3 currentPos = card.transform.position;
            // The first card sits at minus half the row width. For 5 cards that is -(4 × 0.5 ×
            // 1900) = -3800, giving x = -3800, -1900, 0, 1900, 3800; a single card lands at 0.
            currentPos.x = -((numberOfCards - 1f) * 0.5f * spaceBetween) + j * spaceBetween;
            currentPos.z = -5000;
            card.transform.position = currentPos;
            // The laid-out position is stored in DragCard.back_position. A PlayerHand card without
            // DragCard makes GetComponent return null, and this line throws.
            card.gameObject.GetComponent<DragCard>().back_position = currentPos;
            j++;
        }
    }

    /// <summary>
    /// Same centred layout for the Player-tagged row, at z -1550. Each position is stored in
    /// TapToSelectAndStrike.startPoint, so every Player-tagged card must carry that component.
    /// </summary>
    public void ArrangeDeck()
    {

        GameObject[] hand = GameObject.FindGameObjectsWithTag("Player");
        float numberOfCards = hand.Length;
        int spaceBetween = 1900;
        int j = 0;
        foreach (GameObject card in hand)
        {
            Vector3 currentPos = card.transform.position;
            // Same spacing formula as ArrangeHand; for example, 2 cards land at x = -950 and 950.
            currentPos.x = -((numberOfCards - 1f) * 0.5f * spaceBetween) + j * spaceBetween;
            currentPos.z = -1550;
            card.transform.position = currentPos;
            card.gameObject.GetComponent<TapToSelectAndStrike>().startPoint = currentPos;
            j++;
        }
    }

    /// <summary>
    /// Enemy-tagged row at z 1550, mirroring ArrangeDeck's -1550. Positions go into
    /// TapHoldScaleUp.current_position, which every Enemy-tagged card must have.
    /// </summary>
    public void ArrangeEnemy()
    {

        GameObject[] hand = GameObject.FindGameObjectsWithTag("Enemy");
        float numberOfCards = hand.Length;
        int spaceBetween = 1900;
        int j = 0;
        foreach (GameObject card in hand)
        {
            Vector3 currentPos = card.transform.position;
            currentPos.x = -((numberOfCards - 1f) * 0.5f * spaceBetween) + j * spaceBetween;
            currentPos.z = 1550;
            card.transform.position = currentPos;
            card.gameObject.GetComponent<TapHoldScaleUp>().current_position = currentPos;
            j++;
        }
    }

    /// <summary>
    /// Enemy hand at z 10000, replacing the z of 5000 set at spawn. Positions are stored in
    /// TapHoldScaleUp.current_position, as in ArrangeEnemy.
    /// </summary>
    public void ArrangeEnemyHand()
    {

        GameObject[] hand = GameObject.FindGameObjectsWithTag("EnemyHand");
        float numberOfCards = hand.Length;
        int spaceBetween = 1900;
        int j = 0;
        foreach (GameObject card in hand)
        {
            Vector3 currentPos = card.transform.position;
            // Centred on x = 0 like the other rows; for example, 3 cards land at x = -1900, 0,
            // 1900.
            currentPos.x = -((numberOfCards - 1f) * 0.5f * spaceBetween) + j * spaceBetween;
            currentPos.z = 10000;
            card.transform.position = currentPos;
            card.gameObject.GetComponent<TapHoldScaleUp>().current_position = currentPos;
            j++;
        }
    }
}
