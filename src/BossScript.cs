using UnityEngine;

public class BossScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		GameObject player = GameObject.FindGameObjectWithTag("Player");
		Vector3 playerPos = player.transform.position;
		// Uses our own height so the boss turns only around Y.
		transform.LookAt(new Vector3(playerPos.x, transform.position.y, playerPos.z));
		// This half turn after LookAt points the object's back at the player.
		transform.Rotate(0, 180, 0);
	}
}
