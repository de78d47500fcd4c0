using System;
using UnityEngine;

public class DragCard : MonoBehaviour
{
	private void Start()
	{
		Input.simulateMouseWithTouches = true;
		this.current_scale = base.transform.localScale;
		this.back_position = base.transform.position;
	}

	private void Update()
	{
		GameObject gameObject = GameObject.Find("GameController");
		this.fuelStat = gameObject.GetComponent<GameController>().currentFuelSupply;
		this.placeCost = base.gameObject.GetComponent<CardStats>().cardFuel;
		GameObject[] array = GameObject.FindGameObjectsWithTag("Player");
		float num = (float)array.Length;
		// A drop places the card only when fewer than 7 cards are tagged Player, the card sits
		// above z -1000 and the fuel covers its cost; each condition failing leaves it selected
		// until another branch resets it.
		if (num < 7f && Input.GetMouseButtonUp(0) && this.isSelected && base.transform.position.z > -1000f && this.fuelStat >= this.placeCost)
		{
			base.transform.localScale = this.current_scale;
			// Height 150 is the resting height; dragging raises it to 300.
			base.transform.position = new Vector3(base.transform.position.x, 150f, base.transform.position.z);
			base.gameObject.tag = "Player";
			this.isSelected = false;
			// Placing swaps behaviour: the card gains TapToSelectAndStrike and this component
			// destroys itself, so it cannot be dragged again.
			base.gameObject.AddComponent<TapToSelectAndStrike>();
			GameObject gameObject2 = GameObject.Find("DeckController");
			DeckController component = gameObject2.GetComponent<DeckController>();
			component.ArrangeDeck();
			component.ArrangeHand();
			component.ArrangeEnemyHand();
			GameController component2 = gameObject.GetComponent<GameController>();
			component2.fuelUse(this.placeCost);
			GameObject gameObject3 = UnityEngine.Object.Instantiate(Resources.Load("CardEnterSound", typeof(GameObject))) as GameObject;
			UnityEngine.Object.Destroy(base.GetComponent<DragCard>());
		}
		// Dropping below z -1000 sends the card back to its hand slot, regardless of fuel.
		if (Input.GetMouseButtonUp(0) && this.isSelected && base.transform.position.z < -1000f)
		{
			base.transform.localScale = this.current_scale;
			base.transform.position = this.back_position;
			base.gameObject.tag = "PlayerHand";
			this.isSelected = false;
		}
		// Not enough fuel also returns it; a full field with enough fuel and z above -1000 leaves
		// it selected.
		if (Input.GetMouseButtonUp(0) && this.isSelected && this.fuelStat < this.placeCost)
		{
			base.transform.localScale = this.current_scale;
			base.transform.position = this.back_position;
			base.gameObject.tag = "PlayerHand";
			this.isSelected = false;
		}
	}

	private void OnMouseDrag()
	{
		if (Input.GetMouseButton(0) && Variables.isPlayerTurn)
		{
			this.point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			base.transform.position = new Vector3(this.point.x, 300f, this.point.z);
			// Enlarged while dragged; every drop path restores current_scale.
			base.transform.localScale = new Vector3(360f, 1f, 500f);
			this.isSelected = true;
		}
	}

	private void OnMouseExit()
	{
		if (Input.GetMouseButtonUp(0) && Variables.isPlayerTurn)
		{
			base.transform.localScale = this.current_scale;
			base.transform.position = new Vector3(this.back_position.x, 150f, this.back_position.z);
		}
	}

	public bool isHit;

	public bool isSelected;

	public int cardSize = 2000;

	public bool stopOnEnd;

	private GameObject[] getCount1;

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
