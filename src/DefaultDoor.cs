/*
 * Slides a door by OpenOffset over OpenTime seconds when the Player enters an unlocked trigger,
 * and plays a sound that stops when the move ends; Close slides it back and rearms it, and
 * subclasses gate opening through CanOpen.
 */
using UnityEngine;
using System.Collections;

public class DefaultDoor : MonoBehaviour
{
    public bool Locked;

    public float OpenTime = 2f;
    public Vector3 OpenOffset = new Vector3(0, 3, 0);
    public AudioSource SoundEffect;


    private bool triggered = false;

    protected virtual bool CanOpen { get { return true; } }

    void OnTriggerEnter(Collider other)
	{
        if (!triggered && CanOpen && other.gameObject.tag == "Player" && !Locked)
        {
            Open();
        }
	}

    public virtual void Open()
    {
        // Lever calls this directly, skipping the trigger's checks, so this flag alone stops a
        // second open.
        if (triggered)
            return;
        triggered = true;

        LeanTween.move(gameObject, rigidbody.position + OpenOffset, OpenTime).setEase(LeanTweenType.easeOutQuad);
        SoundEffect.Play();

        StartCoroutine(StopSound(OpenTime));
    }

    System.Collections.IEnumerator StopSound(float time)
    {
        yield return new WaitForSeconds(time);
        SoundEffect.Stop();
    }

    public void Close()
    {
        triggered = false;

        LeanTween.move(gameObject, rigidbody.position - OpenOffset, OpenTime).setEase(LeanTweenType.easeOutQuad);
        SoundEffect.Play();

        StartCoroutine(StopSound(OpenTime));
    }
}
