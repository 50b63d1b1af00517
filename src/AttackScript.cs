/*
 * Swings both arms and enables a hit collider on a left click, then eases the arms back to their
 * starting rotations and hides the collider once the cooldown has passed.
 */
using UnityEngine;
using System.Collections;

public class AttackScript : MonoBehaviour {

	public Transform leftArm;
	public Transform rightArm;
	public Transform attackCollider;
	public float attackCooldown = 0.5f;

	private Vector3 origRotationLeft;
	private Vector3 origRotationRight;
	/// <summary>
	/// Stays true for one frame only: the next Update clears it and starts the return tweens,
	/// because that check runs before the input check.
	/// </summary>
	private bool attacking;
	private float lastAttackTime;

	// Use this for initialization
	void Start () {
		origRotationLeft = leftArm.localRotation.eulerAngles;
		origRotationRight = rightArm.localRotation.eulerAngles;
	}

	// Update is called once per frame
	void Update () {
		
		if (attacking) {
			attacking = false;
			LeanTween.rotateLocal(leftArm.gameObject, origRotationLeft, attackCooldown);
			LeanTween.rotateLocal(rightArm.gameObject, origRotationRight, attackCooldown);
		}

		// With a 0.5 cooldown and the last swing at 3.0, a click is accepted from 3.5 onward.
		if(Input.GetKeyDown(KeyCode.Mouse0) && Time.time >= attackCooldown + lastAttackTime) {
			
			attacking = true;
			
			leftArm.Rotate(0, -45, 0);
			rightArm.Rotate(0, 45, 0);
			
			attackCollider.gameObject.SetActive(true);
			
			lastAttackTime = Time.time;
			
			StartCoroutine(disableAttackCollider());

		}
	}

	IEnumerator disableAttackCollider() {
		yield return new WaitForSeconds(attackCooldown);
		attackCollider.gameObject.SetActive(false);
	}

}
