/*
 * Plays audioClip1 once on the attached AudioSource at a random pitch from 0.80 to 1.09.
 */
using UnityEngine;

public class CashRegisterSound : MonoBehaviour {

	public AudioClip audioClip1;

	public void cashRegisterSound()
	{
		AudioSource source = GetComponent<AudioSource>();
		source.pitch = 1f + Random.Range(-20, 10) * (.01f);
		source.PlayOneShot(audioClip1, 1f);
	}
}
