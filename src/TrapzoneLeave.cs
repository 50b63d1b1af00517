/*
 * Turns player sound back on when the Player leaves this trigger.
 */
using UnityEngine;

public class TrapzoneLeave : MonoBehaviour 
{
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") 
			PlayerSound.Instance.Toggle(true);
	}
}
