/*
 * Counts zones and keeps a shared score: each negative zone adds one when it loads and subtracts
 * it on the first Player entry, while positive zones add one on entry.
 */
using UnityEngine;

public class ScoreZone : MonoBehaviour 
{
	public static int Count;
    public static int Score = 0;
	public bool IsNegative = false;
	private bool triggered = false;
	
	void Awake()
	{
		Count++;
		if (IsNegative)
		{
			Score++;
		}
	}

	void OnTriggerEnter(Collider other)
	{
        if (!triggered && other.gameObject.CompareTag("Player"))
        {
            triggered = true;
            
            if (IsNegative)
            {
                Score--;
            }
            else
            {
                Score++;
            }
        }
	}
}
