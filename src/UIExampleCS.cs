/*
 * Demonstrates LeanTween on a UI button. In the first second, value tweens drive the button's
 * position, a logged number, this object's position and the image color. After that, move, rotate,
 * scale and rotate back run one after another.
 */
using UnityEngine;

public class UIExampleCS : MonoBehaviour {

    public RectTransform button;
   	// Use this for initialization
	void Start (){ 
        if(button==null){ 
            Debug.LogError("Button not assigned! Create a new button via Hierarchy->Create->UI->Button. Then assign it to the button variable"); 
            return;
        }
        // A value tween only computes numbers, so the OnUpdate callback applies each one, here
        // turning the Vector3 back into a Vector2 anchored position.
        LeanTween.value( button.gameObject, button.anchoredPosition, new Vector2(200,100), 1f).setOnUpdate( (Vector3 val)=> {
            button.anchoredPosition = new Vector2( val.x, val.y );
        });
        LeanTween.value( gameObject, 1f, 0.5f, 1f).setOnUpdate( (float volume)=> {
            Debug.Log("volume:"+volume);
        });
        LeanTween.value( this.gameObject, this.gameObject.transform.position, this.gameObject.transform.position + new Vector3(0f,1f,0), 1f).setOnUpdate( (Vector3 val)=> {
            this.gameObject.transform.position = val;
        });
        LeanTween.value( this.gameObject, Color.red, Color.green, 1f).setOnUpdate( (Color val)=> {
            UnityEngine.UI.Image img = ((UnityEngine.UI.Image) button.gameObject.GetComponent(typeof(UnityEngine.UI.Image))); 
            img.color = val;
        });

        // Delays of 1, 2, 3 and 4 seconds start each one-second step as the previous one ends.
        LeanTween.move( button, new Vector3(200,-100,0), 1f ).setDelay(1f);
        LeanTween.rotateAround( button, Vector3.forward, 90f, 1f ).setDelay(2f);
        LeanTween.scale( button, button.localScale*2f, 1f ).setDelay(3f);
        LeanTween.rotateAround( button, Vector3.forward, -90f, 1f ).setDelay(4f).setEase(LeanTweenType.easeInOutElastic);
    }
}
