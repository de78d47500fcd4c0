/*
 * Plays or stops the first four AudioSource components on this object together to match a UI
 * toggle's state, and a button handler sets the applause level field to one.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApplauseRace : MonoBehaviour {

	public float applauseUp;
	public float applauseDown;
	public bool isApplauseStarted;
	public Toggle ToggleAppl;

	public AudioSource[] audio;
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	public AudioClip audioClip3;

	// Use this for initialization
	void Start () {
		audio = GetComponents<AudioSource>();
		isApplauseStarted = true;
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void applauseButton(){

		applauseUp = 1f;

		if(applauseUp >=1.0f){
			applauseUp = 1f;
		}

	}
	public void ToggleApplause(){
		if(ToggleAppl.isOn == false){
			// Start must have found at least four AudioSources, or this indexing fails.
			audio[0].Stop();
			audio[1].Stop();
			audio[2].Stop();
			audio[3].Stop();
		}
		if(ToggleAppl.isOn == true){
			audio[0].Play();
			audio[1].Play();
			audio[2].Play();
			audio[3].Play();
		}

	}
}
