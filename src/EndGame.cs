/*
 * Shows the game-over screen when the Player enters this trigger.
 */
using UnityEngine;

public class EndGame : MonoBehaviour 
{
	public GameObject GameOverScreen;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			GameOverScreen.SetActive (true);
		}
	}

}
