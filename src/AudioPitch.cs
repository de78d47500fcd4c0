/*
 * Randomizes the attached AudioSource's pitch once at start.
 */
using UnityEngine;

public class AudioPitch : MonoBehaviour {
    public AudioSource audio;

    void Start()
    {
        audio = GetComponent<AudioSource>();
        // Integer range -20..9 yields a pitch from 0.80 to 1.09.
        audio.pitch = 1f + Random.Range(-20, 10) * 0.01f;
    }

    void Update()
    {
        
    }
}
