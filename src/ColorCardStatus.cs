/*
 * Recolors a card's material every frame to show what it can do, based on whose turn it is and the
 * object's tag. On the player's turn, tagged "Player" cards turn green when they can strike and
 * blue as boosters, hand cards turn green when the GameController's current fuel covers their
 * cost, and "Player1" cards turn translucent green when fuel covers their BossCardStrike cost and
 * strike is still available. On the enemy's turn, enemy cards get the same strike and booster
 * colors. Each side's cards are cleared to transparent black while it is not their turn.
 */
using UnityEngine;

public class ColorCardStatus : MonoBehaviour
{
    /// <summary>
    /// These flags are copied from CardStats each frame just before they are tested, so they never
    /// carry state between frames.
    /// </summary>
    bool isStrike;
    bool isProvoc;
    bool isBooster;
    Renderer rend;

    /// <summary>
    /// Holds CardStats.cardFuel for hand cards but BossCardStrike.strikeCost for "Player1" cards.
    /// </summary>
    public int placeCost;
    public int fuelStat;

    // Start is called before the first frame update
    void Start()
    {
        // Update uses this cached renderer, so Start must run first.
        rend = GetComponent<Renderer>();
        // Reading Renderer.material gives this card its own material instance, so recoloring it
        // does not affect other cards. The card starts opaque black until the first Update sets a
        // state color.
        rend.material.color = new Color(0, 0, 0);

    }

    // Update is called once per frame
    void Update()
    {
        if (Variables.isPlayerTurn)
        {
            isBooster = this.gameObject.GetComponent<CardStats>().isBooster;

            if (gameObject.tag == "Player")
            {
                isStrike = this.gameObject.GetComponent<CardStats>().isStrike;
                isProvoc = this.gameObject.GetComponent<CardStats>().isProvoc;
                isBooster = this.gameObject.GetComponent<CardStats>().isBooster;

                // Later checks override earlier ones, so a card that can strike and is also a
                // booster ends up blue, not green.
                if (isStrike)
                {
                    rend.material.color = new Color(0f, 1f, 0f);
                }
                if (!isStrike)
                {
                    rend.material.color = new Color(0f, 0f, 0f, 0f);
                }
                if (isBooster)
                {
                    rend.material.color = new Color(0f, 0f, 1f);
                }
                if (isProvoc && isStrike)
                {
                }
            }

            if (gameObject.tag == "PlayerHand")
            {
                GameObject gameController = GameObject.Find("GameController");
                fuelStat = gameController.GetComponent<GameController>().currentFuelSupply;
                placeCost = this.gameObject.GetComponent<CardStats>().cardFuel;

                // For example, with 3 fuel a card costing 3 turns green and a card costing 4 is
                // cleared by the last check; an affordable booster is blue instead.
                if (fuelStat >= placeCost)
                {
                    rend.material.color = new Color(0f, 1f, 0f);
                }

                if (isBooster && fuelStat >= placeCost)
                {
                    rend.material.color = new Color(0f, 0f, 1f);
                }

                if (fuelStat < placeCost)
                {
                    rend.material.color = new Color(0f, 0f, 0f, 0f);
                }

            }

            if (gameObject.tag == "Player1")
            {
                GameObject gameController = GameObject.Find("GameController");
                isStrike = this.gameObject.GetComponent<CardStats>().isStrike;
                fuelStat = gameController.GetComponent<GameController>().currentFuelSupply;
                // This read makes a BossCardStrike component, as well as CardStats, required on
                // "Player1" cards.
                placeCost = this.gameObject.GetComponent<BossCardStrike>().strikeCost;

                //enabling the boss ability strike by comparing the cost to the avaliable fuel
                if (fuelStat >= placeCost)
                {
                    rend.material.color = new Color(0f, 1f, 0f, 0.3f);
                }

                if (fuelStat < placeCost)
                {
                    rend.material.color = new Color(0f, 0f, 0f, 0f);
                }

                //remove active color if strike is used
                if (!isStrike)
                {
                    rend.material.color = new Color(0f, 0f, 0f, 0f);
                }
            }
        }

        if (!Variables.isPlayerTurn)     //if it is not the players turn then remove the colors from the player cards
        {
            if (gameObject.tag == "Player" || gameObject.tag == "PlayerHand" || gameObject.tag == "Player1")
            {
                rend.material.color = new Color(0f, 0f, 0f, 0f);
            }
        }

        if (!Variables.isPlayerTurn)     //if it is not the players turn then color the enemy cards
        {
            if (gameObject.tag == "Enemy" || gameObject.tag == "Enemy1")
            {
                isStrike = this.gameObject.GetComponent<CardStats>().isStrike;
                isProvoc = this.gameObject.GetComponent<CardStats>().isProvoc;
                isBooster = this.gameObject.GetComponent<CardStats>().isBooster;

                if (isStrike)
                {
                    // Enemy cards that can strike use half alpha, unlike the opaque green on
                    // player cards.
                    rend.material.color = new Color(0f, 1f, 0f, 0.5f);
                }
                if (!isStrike)
                {
                    rend.material.color = new Color(0f, 0f, 0f, 0f);
                }
                if (isBooster)
                {
                    rend.material.color = new Color(0f, 0f, 1f);
                }
            }
        }

        if (Variables.isPlayerTurn)     //if it is the players turn then remove the colors from the enemy cards
        {
            if (gameObject.tag == "Enemy" || gameObject.tag == "Enemy1")
            {
                rend.material.color = new Color(0f, 0f, 0f, 0f);
            }
        }
    }
}
