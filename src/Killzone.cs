using UnityEngine;

public class Killzone : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			// Assumes the Player-tagged object carries a PlayerHealth component; OnDeath
			// restores its lives.
			other.gameObject.GetComponent<PlayerHealth>().OnDeath();
		}
	}

}
