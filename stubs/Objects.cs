// A stand-in for the Unity engine, not Unity itself: game objects, their components and the UI, written for this project.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		// The object and its children leave the scene at the end of the frame.
		public static void Destroy(GameObject obj) { Engine.destroyed.Add(obj); }
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }
		public bool CompareTag(string tag) => this.tag == tag;

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public static GameObject Find(string name) => Engine.scene.Find(g => g.activeInHierarchy && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(g => g.activeInHierarchy && g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
		public void StopAllCoroutines() { Engine.Stop(this); }
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;
		public Transform parent;
		public Transform root => parent == null ? this : parent.root;

		public Vector3 position {
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation {
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		// Turns forward toward the point, keeping the world's up.
		public void LookAt(Vector3 point) {
			var d = point - position;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public class RectTransform : Transform {
		public Vector2 anchoredPosition;
	}

	// A box of size centred on its object's position.
	public class Collider : Behaviour {
		public Vector3 size = Vector3.one;
		public Bounds bounds => new Bounds { min = transform.position - size * 0.5f, max = transform.position + size * 0.5f };
	}

	public class Rigidbody : Component {
		public Vector3 position { get => transform.position; set => transform.position = value; }
		public void MovePosition(Vector3 position) { this.position = position; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour { }

	public class MeshRenderer : Behaviour { }

	public class Animation : Behaviour {
		string clip;
		public void Play(string name) { clip = name; }
		public void CrossFade(string name) { clip = name; }
		public bool IsPlaying(string name) => clip == name;
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}
}

namespace UnityEngine.UI {

	// The stand-in's screen: a text prints itself to the console when it changes.
	public class Text : Behaviour {
		string value;
		public Color color;
		public string text {
			get => value;
			set {
				if (value != this.value) Console.WriteLine("[" + gameObject.name + "] " + value);
				this.value = value;
			}
		}
	}

	public class Image : Behaviour {
		public Color color;
	}
}
