/*
 * Unity component whose Start, Update and standardCard methods have empty bodies.
 */
using UnityEngine;

public class DecksCards : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void standardCard(int num)
	{
	}
}
