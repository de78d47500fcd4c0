/*
 * Builds a list of five BadGuy entries in Start and sorts them by BadGuy's own ordering. The first
 * Update shuffles, prints and clears the list, so later frames print nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SomeClass : MonoBehaviour
{
 
	public List<BadGuy> badguys;
	// Use this for initialization
	void Start () 
	{
		badguys = new List<BadGuy>();
		
		badguys.Add(new BadGuy("Harvey", 1, 2, 5));
		badguys.Add(new BadGuy("Magneto", 2, 3, 4));
		badguys.Add(new BadGuy("Pip", 3, 4, 3));
		badguys.Add(new BadGuy("Pipper", 4, 5, 2));
		badguys.Add(new BadGuy("Hujoza", 5, 7, 2));


		badguys.Sort();
	}

	// Update is called once per frame
	void Update () 
	{
		Shuffler();

		foreach(BadGuy guy in badguys)
		{
			print (guy.name +" "+ guy.fuel+" "+ guy.power+ " "+ guy.defence);
		}
		
		badguys.Clear();
	}

	void Shuffler()
	{
		for(int i = 0; i < badguys.Count; i++)
		{
			BadGuy temp = badguys[i];
			// Picking only from index i onward, the Fisher–Yates shuffle, makes each order equally
			// likely.
			int randomIndex = Random.Range(i, badguys.Count);
			badguys[i] = badguys[randomIndex];
			badguys[randomIndex] = temp;
		}
	}
}
