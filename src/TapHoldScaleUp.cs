/*
 * Enlarges a card for inspection while it is held. A press whose ray hits this object's own
 * collider starts a half-second timer, after which the card jumps to a fixed position and scale.
 * Any release stops the timer and restores the position and scale captured in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TapHoldScaleUp : MonoBehaviour {

    public bool isHit;
    public bool isSelected;

    public Vector3 start_position;
    public Vector3 current_scale;
    public Vector3 current_position;
    public Vector3 point;
    public float odliczanie;

    public bool flag = true;

    // Use this for initialization
    private void Start () {

        // Lets touches drive the mouse-button input that Update reads.
        Input.simulateMouseWithTouches = true;

        current_position = transform.position;
        current_scale = transform.localScale;

    }
	
	// Update is called once per frame
	private void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
                {
                    StartCoroutine(ScaleCardView());
                }
            }
        }
        if (Input.GetMouseButtonUp(0)) {
            // Runs on every release, even one that began elsewhere, so releasing before 0.5 s
            // cancels the enlargement.
            StopAllCoroutines();
            transform.localScale = current_scale;
            transform.position = current_position;
        }

    }

    private IEnumerator ScaleCardView() {
            yield return new WaitForSeconds(0.5f);

            transform.position = new Vector3(-4500, 300, 0);
            transform.localScale = new Vector3(500, 1, 700);
    }
}
