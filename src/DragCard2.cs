/*
 * Lets a hand card be dragged over the x–z plane with mouse or touch, then played or sent back on
 * release. Start records the scale and position to return to. While the button is held, Update
 * raycasts under the pointer to mark this card selected, and OnMouseDrag moves the card to the
 * pointer at height 200 and enlarges it. On release a selected card is either played or returned
 * to the hand. Playing it removes this component, so the drag logic stops for that card.
 */
using UnityEngine;

public class DragCard2 : MonoBehaviour {

	public bool isHit;
	public bool isSelected;
	public bool stopOnEnd;
	

	private Vector3 hit_position = Vector3.zero;
	private Vector3 current_position = Vector3.zero;
	private Vector3 camera_position = Vector3.zero;
	
	public float XMin = -10000;
	public float XMax = 10000;
	public float ZMin = -10000;
	public float ZMax = 10000;

	private GameObject[] cards;
	public float count1;
	public int cardSize = 2000;
	private Vector3 current_scale;
	private Vector3 back_position;

	public bool flag = true;
	private float z;

	public int placeCost;

	public string xxx;

	public Vector3 point;


	
	// Use this for initialization
	void Start () {
		// Touches then drive the mouse calls used below, so one code path serves both inputs.
		Input.simulateMouseWithTouches = true;
		current_scale = transform.localScale;
		back_position = transform.position;
		
	}
	
	// Update is called once per frame
	void Update () {
			
		

		if (Input.GetMouseButtonDown (0)) 
		{
			
			hit_position = Input.mousePosition;
			camera_position = transform.position;
		}
		
		if (Input.GetMouseButton (0)) 
		{
			
			current_position = Input.mousePosition;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit))
			{
				// Selection is set only when the ray's first hit is this card's own collider; a
				// hit on any other object leaves the flags unchanged.
				if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
				{
					
					flag = true;
					isSelected = true;
					xxx = hit.collider.gameObject.GetInstanceID().ToString();
				}
				
			}
		}


		
		
		// Past the z = -2000 line the card counts as played. It is retagged "Player", its DragCard2
		// is swapped for TapHoldScaleUp, and its fuel cost is read.
		if (Input.GetMouseButtonUp (0) && isSelected) {

			if (transform.position.z > -2000)
			{
				transform.localScale = current_scale;
				transform.position = new Vector3(transform.position.x, 150, transform.position.z);
				gameObject.tag = "Player";
				
				isSelected = false;
				Destroy(GetComponent<DragCard2>());
				gameObject.AddComponent<TapHoldScaleUp>();
				
				placeCost = gameObject.GetComponent<CardStats>().cardFuel;
				
				print(placeCost);
			}
		}
		
		// A card released on the hand side gets its start scale and its position from Start back,
		// and is retagged as a hand card.
		if (Input.GetMouseButtonUp (0) && isSelected) {
			
			if (transform.position.z < -2000)
			{
				transform.localScale = current_scale;
				transform.position = back_position;
				gameObject.tag = "PlayerHand";
				
				isSelected = false;

				
			}
		}


}

	
	
	
	
	
	void OnMouseDrag()
	{

			 // The dragged card stays at height 200, above the 150 used for resting cards, and
			 // takes a fixed enlarged scale while held.
			 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(point.x, 200, point.z);

		
			
		transform.localScale = new Vector3 (360, 1, 500);
		
		
	}
	
	/// <summary>
	/// Leaving the collider restores the start scale and puts the card at its start x and z at
	/// height 150.
	/// </summary>
	void OnMouseExit()
	{
		transform.localScale = current_scale;
		transform.position = new Vector3(back_position.x, 150 , back_position.z);
	}
	
	void LeftMouseDrag()
	{
		
		current_position.z = hit_position.z = camera_position.y;
		
		
		Vector3 direction = Camera.main.ScreenToWorldPoint (current_position) - Camera.main.ScreenToWorldPoint (hit_position);
		
		direction *=1f;
		
		Vector3 position = camera_position + direction;
		
		if (position.x < XMax && position.x > XMin && position.z < ZMax && position.z > ZMin) 
		{
		}
	}
}
