/*
 * Tracks lives: each hit removes one and flashes a hit overlay for 0.2 seconds, and if lives
 * remain it starts a 2.5-second regeneration capped at startLives; at zero the player respawns at
 * the last save point with full lives.
 */
using UnityEngine;
using System.Collections;

public class PlayerHealth : MonoBehaviour 
{
	private int lives;
	public int startLives = 3;
	public GameObject hitQuad;

	void Start () 
	{
		lives = startLives;
	}

	public void getDamaged()
	{
		lives--;
		hitQuad.SetActive (true);
		StartCoroutine (disableHitQuad ());
		if (lives <= 0) 
		{
            OnDeath ();
            Debug.Log("We die!!");
        }
        else 
		{ 
			//has taken damage but still alive!
			StartCoroutine (replenishHealth ());
		}
	}

	public void OnDeath()
	{
        transform.position = SaveZone.LastSpawnLocation;
        lives = startLives;
   	}

	IEnumerator disableHitQuad()
	{
		yield return new WaitForSeconds (0.2f);
		hitQuad.SetActive (false);
	}

	IEnumerator replenishHealth()
	{
		yield return new WaitForSeconds (2.5f);
		lives++;
		if (lives > startLives) 
		{
			lives = startLives;
		}
	}
}
