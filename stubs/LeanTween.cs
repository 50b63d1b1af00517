// A stand-in for LeanTween, not LeanTween itself: a small tween library written from its callers in src/.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeInOutElastic }

public class LTDescr {
	internal GameObject obj;
	internal float time, begin;
	internal int loops = 1;
	internal bool clamp;
	internal LeanTweenType ease;
	// Takes the start value when the tween begins and gives what sets the eased fraction.
	internal Func<Action<float>> from;
	internal Action<float> apply;
	internal Action<float> onFloat;
	internal Action<Vector3> onVector;
	internal Action<Color> onColor;

	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setDelay(float delay) { begin += delay; return this; }
	// -1 repeats for ever.
	public LTDescr setRepeat(int repeat) { loops = repeat; return this; }
	// Each loop starts again from the first loop's start, not from where the last one ended.
	public LTDescr setLoopClamp() { clamp = true; return this; }
	public LTDescr setOnUpdate(Action<float> onUpdate) { onFloat = onUpdate; return this; }
	public LTDescr setOnUpdate(Action<Vector3> onUpdate) { onVector = onUpdate; return this; }
	public LTDescr setOnUpdate(Action<Color> onUpdate) { onColor = onUpdate; return this; }
}

public class LeanTween : MonoBehaviour {
	static LeanTween runner;
	static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr move(GameObject obj, Vector3 to, float time) => add(obj, time, () => {
		Vector3 start = obj.transform.position;
		return f => obj.transform.position = start + (to - start) * f;
	});

	public static LTDescr move(RectTransform rect, Vector3 to, float time) => add(rect.gameObject, time, () => {
		Vector3 start = rect.anchoredPosition;
		return f => rect.anchoredPosition = start + (to - start) * f;
	});

	// Turns the shorter way to each angle.
	public static LTDescr rotateLocal(GameObject obj, Vector3 to, float time) => add(obj, time, () => {
		Vector3 start = obj.transform.localRotation.eulerAngles;
		Vector3 turn = new Vector3(Shorter(to.x - start.x), Shorter(to.y - start.y), Shorter(to.z - start.z));
		return f => {
			Vector3 e = start + turn * f;
			obj.transform.localRotation = Quaternion.Euler(e.x, e.y, e.z);
		};
	});

	static float Shorter(float degrees) => ((degrees % 360) + 540) % 360 - 180;

	// Turns that many degrees about that axis of the object's own.
	public static LTDescr rotateAround(GameObject obj, Vector3 axis, float degrees, float time) => add(obj, time, () => {
		Quaternion start = obj.transform.localRotation;
		return f => obj.transform.localRotation = start * Quaternion.AngleAxis(degrees * f, axis);
	});

	public static LTDescr rotateAround(RectTransform rect, Vector3 axis, float degrees, float time) => rotateAround(rect.gameObject, axis, degrees, time);

	public static LTDescr scale(RectTransform rect, Vector3 to, float time) => add(rect.gameObject, time, () => {
		Vector3 start = rect.localScale;
		return f => rect.localScale = start + (to - start) * f;
	});

	public static LTDescr value(GameObject obj, float from, float to, float time) {
		LTDescr d = null;
		return d = add(obj, time, () => f => d.onFloat?.Invoke(from + (to - from) * f));
	}

	public static LTDescr value(GameObject obj, Vector3 from, Vector3 to, float time) {
		LTDescr d = null;
		return d = add(obj, time, () => f => d.onVector?.Invoke(from + (to - from) * f));
	}

	public static LTDescr value(GameObject obj, Color from, Color to, float time) {
		LTDescr d = null;
		return d = add(obj, time, () => f => d.onColor?.Invoke(new Color(from.r + (to.r - from.r) * f, from.g + (to.g - from.g) * f, from.b + (to.b - from.b) * f, from.a + (to.a - from.a) * f)));
	}

	public static bool isTweening(GameObject obj) => tweens.Exists(d => d.obj == obj);

	public static void cancel(GameObject obj) { tweens.RemoveAll(d => d.obj == obj); }

	// The tweens advance once a frame from a runner that is made on first use, and again once a cleared scene has lost it.
	static LTDescr add(GameObject obj, float time, Func<Action<float>> from) {
		if (runner == null || !Engine.scene.Contains(runner.gameObject)) {
			runner = new GameObject("LeanTween").AddComponent<LeanTween>();
			tweens.Clear();
		}
		var d = new LTDescr { obj = obj, time = time, begin = Time.time, from = from };
		tweens.Add(d);
		return d;
	}

	void Update() {
		for (int i = 0; i < tweens.Count; i++) {
			var d = tweens[i];
			if (Time.time < d.begin) continue;
			if (d.apply == null) d.apply = d.from();
			float t = (Time.time - d.begin) / d.time;
			if (t < 1) {
				d.apply(Ease(d.ease, t));
				continue;
			}
			d.apply(1);
			if (d.loops < 0 || --d.loops > 0) {
				d.begin += d.time;
				if (!d.clamp) d.apply = null;
			}
			else tweens.RemoveAt(i--);
		}
	}

	static float Ease(LeanTweenType ease, float t) {
		switch (ease) {
			case LeanTweenType.easeOutQuad: return t * (2 - t);
			case LeanTweenType.easeInOutElastic:
				double s = Math.Sin((20 * t - 11.125) * 2 * Math.PI / 4.5);
				return (float)(t < 0.5 ? -Math.Pow(2, 20 * t - 10) * s / 2 : Math.Pow(2, 10 - 20 * t) * s / 2 + 1);
			default: return t;
		}
	}
}
