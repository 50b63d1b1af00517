/*
 * Stores its spawn point as the shared respawn position when the Player enters, and shows a save
 * indicator; FakeFail only changes the flag sent to that indicator.
 */
using UnityEngine;

public class SaveZone : MonoBehaviour 
{
    public bool FakeFail;
    public Transform SpawnLocation;

    public static Vector3 LastSpawnLocation;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save();
        }
    }

    protected void Save()
    {
        LastSpawnLocation = SpawnLocation.position;
        SavingIndicator.Instance.IndicateSave(!FakeFail);
    }
}
