/*
 * Picks one of two sprites for a card's SpriteRenderer once, at Start, from the parent object's
 * tag and its CardStats power and defence. A card strong in both stats gets sprit2 and any other
 * card gets sprit1, with a lower bar for enemy cards than for player cards.
 */
using UnityEngine;

public class SpriteChooser : MonoBehaviour {

	public Sprite sprit1;
	public Sprite sprit2;

	// Use this for initialization
	private void Start () {
		
		// The parent must carry CardStats, and a parent with any tag outside these four leaves the
		// sprite unchanged.
		string parentTag = transform.parent.gameObject.tag;
        bool getIsBoss = transform.parent.gameObject.GetComponent<CardStats>().isBossSpecial;

        if (parentTag == "EnemyHand" || parentTag == "Enemy") {
            int cardPower = transform.parent.gameObject.GetComponent<CardStats>().cardPower;
            int cardDefence = transform.parent.gameObject.GetComponent<CardStats>().cardDefence;

            // The two tests are exact complements, so exactly one sprite is set: power 6 and
            // defence 5 fails here and gets sprit1 below.
            if (cardPower >= 6 && cardDefence >= 6) {
                GetComponent<SpriteRenderer>().sprite = sprit2;
            }
            if (cardPower < 6 || cardDefence < 6)
            {
                GetComponent<SpriteRenderer>().sprite = sprit1;
            }
           
        }

        if (parentTag == "Player" || parentTag == "PlayerHand") {
            int cardPower = transform.parent.gameObject.GetComponent<CardStats>().cardPower;
            int cardDefence = transform.parent.gameObject.GetComponent<CardStats>().cardDefence;

            // Player cards need 7 in both stats, so a 6/6 card gets sprit2 as an enemy but sprit1
            // as a player card.
            if (cardPower >= 7 && cardDefence >= 7) {
                GetComponent<SpriteRenderer>().sprite = sprit2;
            }
            if (cardPower < 7 || cardDefence < 7)
            {
                GetComponent<SpriteRenderer>().sprite = sprit1;
            }
           
        }
        
    }
	
	// Update is called once per frame
	private void Update () {
		
	}
}
