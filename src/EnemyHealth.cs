using UnityEngine;

public class EnemyHealth : MonoBehaviour {

	public int maxLives = 3;
	int lives;

	// Use this for initialization
	void Start () {
		lives = maxLives;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void getDamaged() {
		Debug.Log ("Emey hit");
		lives -= 1;
		
		if (lives <= 0) {
			// Destroys the whole hierarchy from its root, not only this object.
			Destroy(transform.root.gameObject);
		}
		
	}
}
