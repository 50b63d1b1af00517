/*
 * Damages the player on trigger contact, then disables this object's collider for two seconds.
 */
using UnityEngine;
using System.Collections;

public class EnemyAttack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
		if (col.gameObject.CompareTag ("Player")) {
			// The collider is switched off before the damage call, so further contacts are ignored
			// until the coroutine turns it back on.
			collider.enabled = false;
			StartCoroutine(activateCollider());
			PlayerHealth p = col.GetComponent<PlayerHealth>();
			if (p!=null){
				p.getDamaged();
			}
		}
	}

	IEnumerator activateCollider() {
		yield return new WaitForSeconds(2f);
		collider.enabled = true;
	}
}
