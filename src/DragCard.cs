/*
 * Lets the player drag a hand card onto the board during their turn and decides on mouse release
 * whether to place it. OnMouseDrag only moves and enlarges the card and sets isSelected; Update
 * acts on the release. A card is placed when fewer than seven cards are tagged Player, its z is
 * above -1000 and the fuel supply covers its cardFuel cost. Placing it retags it, gives it
 * TapToSelectAndStrike, rearranges every deck and hand, spends the fuel and removes this
 * component. A drop with z below -1000, or without enough fuel, puts the card back at its starting
 * position.
 */
using UnityEngine;

public class DragCard : MonoBehaviour
{
	private void Start()
	{
		Input.simulateMouseWithTouches = true;
		current_scale = transform.localScale;
		// Stored once at Start, so a rejected drop always returns the card to where it first sat.
		back_position = transform.position;
	}

	private void Update()
	{
		GameObject gameController = GameObject.Find("GameController");
		fuelStat = gameController.GetComponent<GameController>().currentFuelSupply;
		placeCost = gameObject.GetComponent<CardStats>().cardFuel;
		GameObject[] playerCards = GameObject.FindGameObjectsWithTag("Player");
		// The board count comes from Player tags, so a card retagged here counts toward the limit
		// of seven for later drops.
		if (playerCards.Length < 7 && Input.GetMouseButtonUp(0) && isSelected && transform.position.z > -1000f && fuelStat >= placeCost)
		{
			transform.localScale = current_scale;
			// Drops the card from the drag height of 300 down to the board height of 150.
			transform.position = new Vector3(transform.position.x, 150f, transform.position.z);
			gameObject.tag = "Player";
			// Clearing isSelected stops the two return branches below from also running in this
			// frame.
			isSelected = false;
			gameObject.AddComponent<TapToSelectAndStrike>();
			DeckController deckController = GameObject.Find("DeckController").GetComponent<DeckController>();
			deckController.ArrangeDeck();
			deckController.ArrangeHand();
			deckController.ArrangeEnemyHand();
			gameController.GetComponent<GameController>().fuelUse(placeCost);
			Instantiate(Resources.Load("CardEnterSound", typeof(GameObject)));
			// Removing this component means a placed card can no longer be dragged.
			Destroy(GetComponent<DragCard>());
		}
		// A release at z below -1000 counts as a drop back into the hand area.
		if (Input.GetMouseButtonUp(0) && isSelected && transform.position.z < -1000f)
		{
			transform.localScale = current_scale;
			transform.position = back_position;
			gameObject.tag = "PlayerHand";
			isSelected = false;
		}
		if (Input.GetMouseButtonUp(0) && isSelected && fuelStat < placeCost)
		{
			transform.localScale = current_scale;
			transform.position = back_position;
			gameObject.tag = "PlayerHand";
			isSelected = false;
		}
	}

	private void OnMouseDrag()
	{
		if (Input.GetMouseButton(0) && Variables.isPlayerTurn)
		{
			point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The card follows the pointer in x and z while held at height 300, above the board
			// height of 150.
			transform.position = new Vector3(point.x, 300f, point.z);
			transform.localScale = new Vector3(360f, 1f, 500f);
			isSelected = true;
		}
	}

	private void OnMouseExit()
	{
		if (Input.GetMouseButtonUp(0) && Variables.isPlayerTurn)
		{
			transform.localScale = current_scale;
			transform.position = new Vector3(back_position.x, 150f, back_position.z);
		}
	}

	public bool isHit;

	public bool isSelected;

	public int cardSize = 2000;

	public bool stopOnEnd;

	private GameObject[] cards;

	public float count1;

	private Vector3 hit_position = Vector3.zero;

	private Vector3 current_position = Vector3.zero;

	private Vector3 camera_position = Vector3.zero;

	private Vector3 current_scale;

	public Vector3 back_position;

	public bool flag = true;

	public int placeCost;

	public int fuelStat;

	public string xxx;

	public Vector3 point;
}
