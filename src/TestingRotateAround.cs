/*
 * On start, finds the object named LeanTweenLogo and spins it once around the up axis in one
 * second.
 */
using UnityEngine;

public class TestingRotateAround : MonoBehaviour {

    GameObject ltLogo;

	void Awake () {
        
        
	}
	// Use this for initialization
	void Start () {
        ltLogo = GameObject.Find("LeanTweenLogo");
        LeanTween.rotateAround(ltLogo, Vector3.up, 360f, 1f);
	}
}
