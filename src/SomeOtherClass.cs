/*
 * Stores two BadGuy objects under string keys in a local dictionary, reads one back by indexer and
 * by TryGetValue, and prints the indexer's result when the key is found.
 */
using UnityEngine;
using System.Collections.Generic;

public class SomeOtherClass : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				Dictionary<string, BadGuy> badguys = new Dictionary<string, BadGuy> ();
		
		
				BadGuy guy1 = new BadGuy ("Harvey", 4, 5, 2);
				BadGuy guy2 = new BadGuy ("Magneto", 4, 5, 2);
		
				badguys.Add ("gangster", guy1);
				badguys.Add ("mutant", guy2);
		
				BadGuy vampireFromDictionaryKey = badguys ["mutant"];
		
				BadGuy vampireFromTryGetValue = null;
				if (badguys.TryGetValue ("mutant", out vampireFromTryGetValue)) {
						print (vampireFromDictionaryKey);
				}
		}
}
