/*
 * Lays out cards of one tag in a row centred on x = 0, cardSize apart. Hand cards keep their z,
 * played cards go to z -1550 and enemy cards to z 1550. Slot order follows whatever order
 * FindGameObjectsWithTag returns.
 */
using UnityEngine;

public class HandArrange : MonoBehaviour {

	private GameObject[] cards;
	public float count1;
	public int cardSize = 2000;

	public System.Collections.Generic.List<GameObject> playerHand;

		// Use this for initialization
		void Start () {
	} 
		
		// Update is called once per frame
		void Update () {
		
	}

	public void ArrangeHand()
	{
		cards = GameObject.FindGameObjectsWithTag ("PlayerHand");
		count1 = cards.Length;
		int i = 0;
		
		foreach(GameObject card in cards)
		{
			Vector3 position = card.transform.position;
			// With 3 cards and cardSize 2000, x becomes -2000, 0 and 2000; with one card it is 0.
			position.x = -((count1 - 1) * 0.5f * cardSize) + i * cardSize;
			card.transform.position = position;
			i++;
		}
	}

	public void ArrangeDeck()
	{
		cards = GameObject.FindGameObjectsWithTag ("Player");
		count1 = cards.Length;
		int i = 0;
		
		foreach(GameObject card in cards)
		{
			Vector3 position = card.transform.position;
			position.x = -((count1 - 1) * 0.5f * cardSize) + i * cardSize;
			position.z = -1550;
			card.transform.position = position;

		
			
		
			// Every card tagged Player must carry TapToSelectAndStrike; its startPoint is set to
			// the new slot.
			card.gameObject.GetComponent<TapToSelectAndStrike>().startPoint = position;

			
			
			
			
			i++;
		}
		
	}
	
	public void ArrangeDeckEnemy()
	{
		cards = GameObject.FindGameObjectsWithTag ("Enemy");
		count1 = cards.Length;
		int i = 0;
		
		foreach(GameObject card in cards)
		{
			Vector3 position = card.transform.position;
			position.x = -((count1 - 1) * 0.5f * cardSize) + i * cardSize;
			position.z = 1550;
			card.transform.position = position;
			i++;
		}
	}
}
