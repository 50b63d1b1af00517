/*
 * Moves the eye through four states in turn: waiting at the top, sinking, waiting at the bottom
 * and rising. The flags top, down, bottom and up track the state, and only one is set at a time.
 * Each change of phase stamps lastEvent, and the wait timers count from it. A hit plays a shiver
 * animation that returns to idle after shiverTime.
 */
using UnityEngine;
using System.Collections;

public class EyeMovement : MonoBehaviour {

	public float eyeDownCooldown = 3.5f;
	public float eyeDownDuration = 1.5f;
	public float shiverTime = 2.5f;
	public Vector3 downPos = new Vector3(0f,-2f,0f);

	float lastEvent;
	
	Vector3 locPos = Vector3.zero;
	public Animation anim;
	bool down;
	bool up;
	bool bottom;
	bool top=true;
	// Use this for initialization
	void Start () {
		lastEvent = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if (top) {
			if (Time.time > lastEvent + eyeDownCooldown){
				down = true;
				top = false;
			}
		} else if (down) {
			// Each frame the offset moves 0.05 down and 0.02 back, rotated by the root's yaw so
			// the motion follows the root's facing.
			locPos += -new Vector3(0, 0.05f, 0.02f);
			rigidbody.MovePosition(transform.parent.position + Quaternion.Euler(0, transform.root.rotation.eulerAngles.y, 0) * locPos);
			
			if (transform.localPosition.y <= -2) {
				bottom = true;
				down = false;
				lastEvent = Time.time;
				
				
			}
		}
		
		
		else if (bottom) {
			if (Time.time > lastEvent + eyeDownDuration){
				up = true;
				bottom = false;
			}
		}
		else if (up) { 
			locPos += new Vector3(0, 0.05f, 0.02f);
			rigidbody.MovePosition(transform.parent.position + Quaternion.Euler(0, transform.root.rotation.eulerAngles.y, 0) * locPos);
			
			if (transform.localPosition.y >= 0) {
				top = true;
				up = false;
				lastEvent = Time.time;
				rigidbody.MovePosition(transform.parent.position);
			}
		}

	}

	public void getHit() {
		anim.CrossFade("Shiver");
		StopAllCoroutines();
		StartCoroutine(stopShivering());
	}

	IEnumerator stopShivering() {
		yield return new WaitForSeconds(shiverTime);
		anim.CrossFade("Idle");
	}
}
