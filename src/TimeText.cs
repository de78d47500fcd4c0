using UnityEngine;
using UnityEngine.UI;
 
public class TimeText : MonoBehaviour
{
	public Text showTimeText;
	public string niceTime;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// totalGameTime is in seconds, so 125.7 shows as 2:05. Minutes are unpadded, and seconds
		// always take two digits.
		int minutes = Mathf.FloorToInt(Variables.totalGameTime / 60F);
		int seconds = Mathf.FloorToInt(Variables.totalGameTime - minutes*60);
		niceTime = string.Format("{0:0}:{1:00}", minutes, seconds);
		
		showTimeText.text = niceTime;
	}
}
