/*
 * Swaps playback between two audio sources, through a static instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSound : MonoBehaviour
{
	public AudioSource First;
	public AudioSource Second;

	public static PlayerSound Instance;

	bool isFirst = true;

    void Awake()
    {
        Instance = this;
    }

    public void Toggle(bool first)
	{
		// Requesting the source already marked current does nothing.
		if (first != isFirst)
		{
			if (isFirst)
			{
				First.Stop();
				Second.Play();
			}
			else
			{
				First.Play();
				Second.Stop();
			}
			isFirst = first;
		}
	}
}
