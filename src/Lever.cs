/*
 * When pulled, plays an optional animation and a sound, unlocks each listed door and opens the
 * ones flagged to open, then activates every listed save zone.
 */
using UnityEngine;

public class Lever : MonoBehaviour 
{
	
	public DoorSetting[] DoorSettings;
    public SaveZone[] SaveZones;
    public Animation Animation;
    public AudioSource SoundEffect;


    public void pullLever()
	{
        if (Animation != null)
        {
            Animation.Play("Pull");
        }

        SoundEffect.Play();

        for (int i = 0; i < DoorSettings.Length; i++)
        {
            DoorSettings[i].Door.Locked = false;

            if(DoorSettings[i].Open)
            {
                DoorSettings[i].Door.Open();
            }
        }

        for (int i = 0; i < SaveZones.Length; i++)
        {
            SaveZones[i].gameObject.SetActive(true);
        }
	}

    /// <summary>
    /// Pairs a door with whether the lever also opens it; unflagged doors are only unlocked.
    /// </summary>
    [System.Serializable]
    public struct DoorSetting
    {
        public bool Open;
        public DefaultDoor Door;
    }
}
