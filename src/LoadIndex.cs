/*
 * Waits two seconds after the scene starts, then loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;

public class LoadIndex : MonoBehaviour
{
		
		void Start ()
		{
		StartCoroutine (GoToIndex (2));
		}
		
		IEnumerator GoToIndex (int secTime)
		{
		yield return new WaitForSeconds (secTime);
			Application.LoadLevel (1);
		}
		
		
		
		
}
