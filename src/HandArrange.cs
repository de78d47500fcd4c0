using UnityEngine;

/// <summary>
/// Lines up tagged cards in a row centred on x = 0, cardSize apart.
/// </summary>
public class HandArrange : MonoBehaviour {

	private GameObject[] getCount1;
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
		getCount1 = GameObject.FindGameObjectsWithTag ("PlayerHand");
		count1 = getCount1.Length;
		int i2 = 0;
		
		// The spacing follows the order FindGameObjectsWithTag returns, not any card order.
		foreach(GameObject enemy1 in getCount1)
		{
			Vector3 position = enemy1.transform.position;
			// Centring: for 3 cards of 2000, x = -2000, 0, 2000. A single card goes to 0.
			position.x = -((float)(count1 - 1) * 0.5f * cardSize) + i2 * cardSize;
			enemy1.transform.position = position;
			i2++;
		}
	}

	public void ArrangeDeck()
	{
		getCount1 = GameObject.FindGameObjectsWithTag ("Player");
		count1 = getCount1.Length;
		int i2 = 0;
		
		foreach(GameObject enemy1 in getCount1)
		{
			Vector3 position = enemy1.transform.position;
			position.x = -((float)(count1 - 1) * 0.5f * cardSize) + i2 * cardSize;
			// Played cards go on the player row at z = -1550.
			position.z = -1550;
			enemy1.transform.position = position;

		
			
		
			// Every "Player" card needs a TapToSelectAndStrike component. This line also resets
			// its home point to the new slot.
			enemy1.gameObject.GetComponent<TapToSelectAndStrike>().startPoint = position;

			
			
			
			
			i2++;
		}
		
	}
	
	public void ArrangeDeckEnemy()
	{
		getCount1 = GameObject.FindGameObjectsWithTag ("Enemy");
		count1 = getCount1.Length;
		int i2 = 0;
		
		foreach(GameObject enemy1 in getCount1)
		{
			Vector3 position = enemy1.transform.position;
			position.x = -((float)(count1 - 1) * 0.5f * cardSize) + i2 * cardSize;
			// Enemy cards are mirrored onto the row at z = +1550.
			position.z = 1550;
			enemy1.transform.position = position;
			i2++;
		}
	}
}
