using UnityEngine;
using System.Collections;
 
public class TrophyScale : MonoBehaviour
{
	
    public Vector3 current_scale;
    public Vector3 target_scale;
    public Vector3 back_scale;
    public float duration = 8f;
    public bool flag;
    public bool isStartedOnce;
    public AudioClip audioClip1;
    public AudioClip audioClip2;
    public AudioClip audioClip3;
	
    // Use this for initialization
    void Start ()
    {
        flag = false;
        isStartedOnce = false;
        //current cale of gameObject
        current_scale = transform.localScale;
        
        // y stays 1. Magnitudes are about 616 for back_scale and 872 for target_scale.
        back_scale = new Vector3(360f, 1, 500f);	
        target_scale = new Vector3(520f, 1, 700f);

    }
	
    // Update is called once per frame
    void Update ()
    {
		
        //if flag is enabled, lets scale
        if (flag == true)
        {

            // Grows toward target_scale. On a match the target becomes back_scale and clip3 plays.
            // Clip3 plays again on the frame back_scale is reached, before the flag clears.
            if (!Mathf.Approximately(transform.localScale.magnitude, target_scale.magnitude))
            {
					
                //interpolate current scale to target scale gradually depending on timer
                transform.localScale = Vector3.Lerp(transform.localScale, target_scale, Time.deltaTime * duration);
            }
            else
            {
                //set new scale
                target_scale = back_scale;	
                // This object needs an AudioSource.
                AudioSource audio = GetComponent<AudioSource>();
                audio.PlayOneShot(audioClip3, 0.8f);
            }
        }
			
        if (flag == true)
        {
				
            // Stop only once the shrink back to back_scale has finished, not at the peak.
            if (Mathf.Approximately(transform.localScale.magnitude, target_scale.magnitude) == true && target_scale == back_scale)
            {
                flag = false;
            }
        }

		
    }

    //setting scale in action
    public void ScaleUp (){
        StartCoroutine ("MakeBigger");
    }

    /// <summary>
    /// Starts 4.5 s after the call. Clips 1 and 2 play on the first run only. Each run grows toward
    /// target_scale again.
    /// </summary>
    IEnumerator MakeBigger() {
        yield return new WaitForSeconds (4.5f);
        target_scale = new Vector3(520f, 1, 700f);
        flag = true;
        if (isStartedOnce == false) {
            isStartedOnce = true;
            AudioSource audio = GetComponent<AudioSource>();
            audio.PlayOneShot(audioClip1, 0.8f);
            audio.PlayOneShot(audioClip2, 0.8f);
        }
    }

}
