/*
 * Trigger handler for a hit object: touching an enemy or boss eye disables this object and calls
 * the target's damage or hit method, while a lever is pulled without disabling it.
 */
using UnityEngine;

public class DoDamage : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.CompareTag ("Enemy")) {
			gameObject.SetActive(false);
			EnemyHealth e = col.GetComponent<EnemyHealth>();
			if (e!=null){
				e.getDamaged();
			}
		}

		if (col.gameObject.CompareTag ("Lever")) {
			col.GetComponent<Lever>().pullLever();
		}

		if (col.gameObject.CompareTag ("BossEye")) {
			gameObject.SetActive(false);
			EyeMovement e = col.GetComponent<EyeMovement>();
			if (e!=null){
				e.getHit();
			}
		}
	}
}
