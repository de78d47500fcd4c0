using UnityEngine;
 
public class TapToSelectAndMove : MonoBehaviour
{
    //Duration of movement
    public float duration = 20f;
    public bool isHit;
    public bool isSelected;
 
    public bool flag;
    public bool stopOnEnd;
 
    //movement end point is set by Raycast's hit.point points
    Vector3 endPoint;
 
    float yAxis;
 
    public float XMin = -5000f;
    public float XMax = 5000f;
    public float ZMin = -5000f;
    public float ZMax = 5000f;
 
    public string xxx;
 
    void Start()
    {
        isSelected = false;
        flag = false;
        stopOnEnd = true;
 
        //set movement's plane
        yAxis = gameObject.transform.position.y;
    }
 
    /// <summary>
    /// Selection takes two taps. A tap on this object selects it, then a later tap on an object
    /// named exactly "Plane" sets the destination. Only the first touch is raycast.
    /// </summary>
    void Update()
    {
        //if there is atleast one touch
        if (Input.touchCount > 0)
        {
            //cast ray from the first touch
            Ray camRay = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
 
            RaycastHit hit;
            //if we hit something
            if (Physics.Raycast(camRay, out hit))
            {
 
                //cast object is the one with the script
                if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
                {
                    isHit = true;
                    isSelected = true;
                    stopOnEnd = false;
                }
 
                //if object's name is plane and isHit, alright we can set end point and set flag to true
                //it means that we put object on paly desk (move it)
                if (hit.collider.gameObject.name == "Plane" && isHit == true)
                {
                    isHit = false;
                    isSelected = false;
                    flag = true;
                    endPoint = hit.point;
                    // Keep the height captured in Start so the card slides flat.
                    endPoint.y = yAxis;
                    xxx = "R:" + camRay.origin + "\nR.orig" + camRay.origin;
                    xxx = hit.collider.gameObject.name;
                }
 
            }
 
        }
 
        // The destination must lie strictly inside the X/Z bounds, or the object never moves.
        // Until the first target, endPoint is zero.
        if (endPoint.z < ZMax && endPoint.z > ZMin && endPoint.x < XMax && endPoint.x > XMin && stopOnEnd == false)
        {
            //if flag is set, lets move
            if (flag == true)
            {
                // t = deltaTime * duration, so at 60 fps with 20 the object covers about a third
                // of the remaining gap per frame, until it stands on endPoint.
                if (Vector3.Distance(gameObject.transform.position, endPoint) >= 0.01f)
                {
                    gameObject.transform.position = Vector3.Lerp(
                        this.gameObject.transform.position,
                        endPoint,
                        Time.deltaTime * duration);
                    // Return so the arrival check waits for a later frame.
                    return;
                }
            }
            if (flag == true)
            {
                // On arrival, stopOnEnd blocks further movement until the object is tapped again.
                if (Vector3.Distance(gameObject.transform.position, endPoint) < 0.01f)
                {
                    flag = false;
                    stopOnEnd = true;
                }
            }
        }
    }
}
