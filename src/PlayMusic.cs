/*
 * Plays one of eight clips once through the AudioSource when the toggle is on. When it is off,
 * stops playback and advances to the next clip, wrapping from 8 to 1. PlayTrack reads the toggle's
 * state at the moment it is called and acts on that state.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMusic : MonoBehaviour {

	public Toggle playTrack;
	
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	public AudioClip audioClip3;
	public AudioClip audioClip4;
	public AudioClip audioClip5;
	public AudioClip audioClip6;
	public AudioClip audioClip7;
	public AudioClip audioClip8;
	
	public AudioSource audio;
	

	private int losuj;
	

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
		
		// Integer Range excludes 4, so the first clip is 1, 2 or 3.
		losuj = Random.Range (1, 4);
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}

	public void PlayTrack ()
	{

		
		if (playTrack.isOn==false)
		{
			audio.Stop();

			// Each off call moves one clip on, so 8 off calls bring the choice back to the same
			// clip.
			losuj++;

			if(losuj>8)
			{
				losuj = 1;	
			}
			
			
			
		}
		
		if (playTrack.isOn==true) {
			
			
			if(losuj == 1)
			{
			audio.PlayOneShot (audioClip1, 1);	
			}
			
			
			
			if(losuj == 2)
			{
				audio.PlayOneShot (audioClip2, 1);	
			}
			
			if(losuj == 3)
			{
				audio.PlayOneShot (audioClip3, 1);	
			}
			
			if(losuj == 4)
			{
				audio.PlayOneShot (audioClip4, 1);	
			}
			
			if(losuj == 5)
			{
				audio.PlayOneShot (audioClip5, 1);	
			}
			
			if(losuj == 6)
			{
				audio.PlayOneShot (audioClip6, 1);	
			}
			
			if(losuj == 7)
			{
				audio.PlayOneShot (audioClip7, 1);	
			}
			
			if(losuj == 8)
			{
				audio.PlayOneShot (audioClip8, 1);	
			}
			

			
		}
		
		
	}


}
