/*
 * Chases the object tagged Player across the horizontal plane while it is inside both this
 * object's trigger and the huntingArea collider's bounds.
 */
using UnityEngine;

public class HuntPlayer : MonoBehaviour {
	private bool hunting = false;

	public Collider huntingArea;

	public float speed = 1.0f;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (hunting && playerIsInsideHuntingArea())
						hunt ();
	}

	void OnTriggerEnter(Collider col){
		if (col.tag.Equals ("Player")) {
			hunting = true;
		}
	}

	void OnTriggerExit(Collider col){
		if (col.tag.Equals ("Player")) {
			hunting = false;
		}
	}

	void hunt(){
		Vector3 playerPosition = GameObject.FindGameObjectWithTag ("Player").transform.position;
		Vector3 difference = playerPosition-transform.position;
		// Zeroing y keeps the step horizontal, and the step grows with distance: with the player 4
		// units away, speed 1 and deltaTime 0.02, the object moves 0.08 units.
		difference.y = 0;
		transform.LookAt (new Vector3(playerPosition.x,transform.position.y,playerPosition.z));
		// Turning 180 degrees after LookAt leaves the forward axis pointing away from the player.
		transform.Rotate (0,180,0);
		rigidbody.MovePosition (transform.position + difference * Time.deltaTime * speed);
	}

	bool playerIsInsideHuntingArea()
	{
		Vector3 playerPosition = GameObject.FindGameObjectWithTag ("Player").transform.position;

		// This tests the collider's axis-aligned bounds, and points exactly on a face count as
		// inside.
		if (playerPosition.x > huntingArea.bounds.max.x)
			return false;

		if (playerPosition.x < huntingArea.bounds.min.x)
			return false;

		if (playerPosition.y > huntingArea.bounds.max.y)
			return false;

		if (playerPosition.y < huntingArea.bounds.min.y)
			return false;

		if (playerPosition.z > huntingArea.bounds.max.z)
			return false;

		if (playerPosition.z < huntingArea.bounds.min.z)
			return false;

		return true;
	}
}
