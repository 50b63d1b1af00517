using UnityEngine;

public class TempTestingCancel : MonoBehaviour {
	public bool isTweening;
	public bool tweenOverride;
	private LTDescr tween;
	
	// Use this for initialization
	void Start () {
		// Repeats forever, clamping so each loop restarts from the start position.
		tween = LeanTween.move(gameObject, transform.position + Vector3.one*3f, Random.Range(2,2)).setRepeat(-1).setLoopClamp();
	}
	
	// Update is called once per frame
	public void Update () {
		if(tween!=null){
			isTweening = LeanTween.isTweening( gameObject );
			if(tweenOverride){
				// While tweenOverride is set, every tween on this object is cancelled each frame.
				LeanTween.cancel( gameObject );
			}
		}
	}
}
