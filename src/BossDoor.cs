/*
 * A door that opens only once two crystals are collected, and then resets the shared crystal
 * count.
 */
using UnityEngine;

public class BossDoor : DefaultDoor
{
    protected override bool CanOpen
    {
        get
        {
            return Crystal.Count == 2;
        }
    }

    public override void Open()
    {
        base.Open();
        Crystal.Count = 0;
    }
}
