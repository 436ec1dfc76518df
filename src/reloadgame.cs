/*
 * On Start, loads the scene at build index 0, restarting the game.
 */
using UnityEngine;

public class reloadgame : MonoBehaviour
{
	private void Start()
	{
		Application.LoadLevel(0);
	}
	
	private void Update()
	{
	}
}
