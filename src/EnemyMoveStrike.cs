/*
 * Animates a card lunging at a target and springing back, leaving a trail effect. MoveStrike saves
 * the current position, aims 200 units above the given point and sets flag. Update eases toward
 * endP with Lerp factor deltaTime times duration. With duration 20 at 60 frames per second, that
 * covers about a third of the remaining gap each frame. On reaching the target it aims back at the
 * start, and on return clears flag.
 */
using UnityEngine;

public class EnemyMoveStrike : MonoBehaviour
{
	private void Start()
	{
		startPoint = gameObject.transform.position;
		startP = startPoint;
		moveUpCard = new Vector3(0f, 200f, 0f);
		flag = false;
	}

	private void Update()
	{
		// Arrival means the card stands on endP itself.
		if (flag && Vector3.Distance(gameObject.transform.position, endP) >= 0.01f)
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, endP, Time.deltaTime * duration);
		}
		else if (flag && Vector3.Distance(gameObject.transform.position, endP) < 0.01f)
		{
			// Turning endP into the saved start sends the card back on the following frames.
			endP = startP;
		}
		if (flag && Vector3.Distance(gameObject.transform.position, endP) < 0.01f && endP == startP)
		{
			// Only a card that has come back to startP ends the strike.
			flag = false;
		}
	}

	public void MoveStrike(Vector3 endPoint)
	{
		addTrail();
		startP = gameObject.transform.position;
		flag = true;
		endP = endPoint + moveUpCard;
	}

	public void addTrail()
	{
		GameObject trail = Instantiate(Resources.Load("Explos/Trail", typeof(GameObject))) as GameObject;
		trail.transform.parent = transform;
		// The trail sits as a child 300 units below the card, so it moves with it.
		trail.transform.localPosition = new Vector3(0f, -300f, 0f);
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
