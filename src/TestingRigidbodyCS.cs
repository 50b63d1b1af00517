using UnityEngine;

public class TestingRigidbodyCS : MonoBehaviour {

    GameObject ball1;
    // Use this for initialization
    void Start () {
        ball1 = GameObject.Find("Sphere1");
        LeanTween.rotateAround( ball1, Vector3.forward, -90f, 1f);

        // The one-second delay lets the rotation finish first; the move then repeats forever.
        LeanTween.move(ball1, new Vector3(2f,0,7), 1f).setDelay(1f).setRepeat(-1);	
    }
	// Update is called once per frame
	void Update () {
	
	}
}
