/*
 * Keeps the camera following the leading Player-tagged tank, the one with the smallest x. It also
 * drifts the camera along x each second at an eighth of that tank's RaceSpeed.
 */
using UnityEngine;

public class camRacePosition : MonoBehaviour {

	public Vector3 RaceVector;
	public Vector3 stopping;

    public float RaceSpeed;
    public float tempSpeed;

    public Vector3 firstPosition;

    // Use this for initialization
  private void Start () {

        firstPosition = transform.position;

    }

    // Update is called once per frame
    private void Update () {

        GameObject[] result = GameObject.FindGameObjectsWithTag("Player");
        foreach (GameObject tank in result)
        {

            Vector3 tankPosition = tank.gameObject.transform.position;

            // firstPosition.x only ever decreases, so the target holds the furthest lead seen,
            // while y and z stay at the camera's start.
            if (tankPosition.x < firstPosition.x){
                RaceSpeed = tank.gameObject.GetComponent<RaceEngine>().RaceSpeed;
                firstPosition.x = tankPosition.x;
            }

        }
        // The factor 0.01 * Time.time grows with time since startup and Lerp clamps it, so from
        // 100 s on the camera jumps straight to the target.
        transform.position = Vector3.Lerp(transform.position, firstPosition, 0.01f * Time.time);

        RaceVector = new Vector3 (RaceSpeed,0,0);
        // A RaceSpeed of 200 moves the camera 25 units per second along its local x.
        transform.Translate (RaceVector * 0.125f * Time.deltaTime);


    }
}
