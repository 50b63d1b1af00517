/*
 * Spins a pickup at 45 degrees per second and hides its model on the first Player contact.
 */
using UnityEngine;

public class Bandage : MonoBehaviour 
{
	
	public AudioSource PickupEffect;
	
	public GameObject Model;
	
	private bool triggered = false;
	
	void Update () 
	{//rotating
		transform.Rotate (new Vector3 (0, Time.deltaTime * 45, 0));
	}
	
	void OnTriggerEnter(Collider other)
	{//hiding the model when the player collides
		if (!triggered && other.gameObject.CompareTag ("Player")) 
		{
			// The trigger stays active, so this flag stops the sound from repeating.
			triggered = true;
			
			PickupEffect.Play ();

			Model.SetActive (false);
		}
	}
}
