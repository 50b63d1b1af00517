/*
 * A spinning collectible that, on the first Player contact, adds one to the count shared by all
 * crystals, swaps its idle sound for a pickup sound and hides itself.
 */
using UnityEngine;

public class Crystal : MonoBehaviour 
{
	private bool triggered = false;
	public MeshRenderer Renderer;
	public Light Light;
	public Collider Collider;

	public AudioSource IdleEffect;
	public AudioSource PickupEffect;

	/// <summary>
	/// Shared by every instance; BossDoor reads it and resets it.
	/// </summary>
	public static int Count = 0;

	// Update is called once per frame
	void Update () 
	{
		transform.Rotate (new Vector3 (0, 0, Time.deltaTime * 45));
	}

	void OnTriggerEnter(Collider other)
	{
		if (!triggered && other.gameObject.CompareTag ("Player")) 
		{
            Count++;
			triggered = true;

			IdleEffect.Stop ();
			PickupEffect.Play ();

			Renderer.enabled = false;
			Light.enabled = false;
			Collider.enabled = false;
		}
	}
}
