using System;
using UnityEngine;

public class EnemyMoveStrike : MonoBehaviour
{
	private void Start()
	{
		this.startPoint = base.gameObject.transform.position;
		this.startP = this.startPoint;
		this.moveUpCard = new Vector3(0f, 200f, 0f);
		this.flag = false;
	}

	private void Update()
	{
		// Arrival means the card stands on endP itself.
		if (this.flag && Vector3.Distance(base.gameObject.transform.position, this.endP) >= 0.01f)
		{
			base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.endP, Time.deltaTime * this.duration);
		}
		else if (this.flag && Vector3.Distance(base.gameObject.transform.position, this.endP) < 0.01f)
		{
			// On arrival the target flips back to the start, making the lunge a round trip.
			this.endP = this.startP;
		}
		if (this.flag && Vector3.Distance(base.gameObject.transform.position, this.endP) < 0.01f && this.endP == this.startP)
		{
			this.flag = false;
		}
	}

	public void MoveStrike(Vector3 endPoint)
	{
		this.addTrail();
		this.startP = base.gameObject.transform.position;
		this.flag = true;
		// The target is lifted 200 on y so the card passes above the one it strikes.
		this.endP = endPoint + this.moveUpCard;
	}

	public void addTrail()
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Explos/Trail", typeof(GameObject))) as GameObject;
		gameObject.transform.parent = base.transform;
		// The trail is parented to the card, so it follows the lunge 300 below it.
		gameObject.transform.localPosition = new Vector3(0f, -300f, 0f);
	}

	public Vector3 startPoint;

	public float duration = 20f;

	public bool flag;

	private Vector3 current_scale;

	private Vector3 moveUpCard;

	private Vector3 startP;

	private Vector3 endP;

	public Vector3 point;
}
