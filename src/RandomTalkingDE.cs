/*
 * On start, plays one of nine clips once through the object's AudioSource, at a random pitch.
 */
using UnityEngine;

public class RandomTalkingDE : MonoBehaviour
{
	
	// Use this for initialization
	
	
	public AudioClip audioClip1;
	public AudioClip audioClip2;
	public AudioClip audioClip3;
	public AudioClip audioClip4;
	public AudioClip audioClip5;
	public AudioClip audioClip6;
	public AudioClip audioClip7;
	public AudioClip audioClip8;
	public AudioClip audioClip9;
	
	
	private int losuj;
	
	void Start()
	{
		
		AudioSource audio = GetComponent<AudioSource>();
		
		// Range(-20, 20) yields -20 to 19, so pitch is 0.80 to 1.19 in steps of 0.01.
		audio.pitch = 1 + (Random.Range (-20, 20) * 0.01f);
		
		// Integer Range excludes 10, so losuj is 1 to 9 and each clip has one chance in nine.
		losuj = Random.Range (1, 10);
		
		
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
		
		if(losuj == 9)
		{
			audio.PlayOneShot (audioClip9, 1);	
		}
		
		
		
		
		
		
		
		

	
	}
	// Update is called once per frame
	void Update()
	{
		
	}
}
