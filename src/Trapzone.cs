/*
 * A save zone that, on the first Player entry, saves, turns player sound off, locks and closes its
 * door and starts particles; 7.5 seconds later it plays a sound and starts the sarcophagus opening
 * animation, then marks it opened 1.5 seconds after that.
 */
using UnityEngine;
using System.Collections;

public class Trapzone : SaveZone 
{
	public Animator Sarkophagus;
    public DefaultDoor Door;

	public ParticleSystem Particles;
    public AudioSource SoundEffect;

	private bool triggered = false;

    void OnTriggerEnter(Collider other)
	{
        if (!triggered && other.gameObject.tag == "Player")
        {
            triggered = true;
            StartCoroutine(TriggerTrap());
        }
	}

    void OnTriggerExit(Collider other)
    {

	}

    IEnumerator TriggerTrap()
    {
        Save();

        PlayerSound.Instance.Toggle(false);

        // Locking first keeps the door's own trigger from reopening it.
        Door.Locked = true;
        Door.Close();
        Particles.Play();

		yield return new WaitForSeconds(7.5f);

        SoundEffect.Play();
		Sarkophagus.SetBool ("Opening", true);

        StartCoroutine(SarkophagusOpened());
	}

    IEnumerator SarkophagusOpened()
    {
        yield return new WaitForSeconds(1.5f);
        Sarkophagus.SetBool("Opened", true);

        Particles.Stop();
    }

}
