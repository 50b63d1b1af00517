/*
 * Writes the crystal count to a UI label each frame while it is above zero.
 */
using UnityEngine;

public class CrystalIndicator : MonoBehaviour
{
  public UnityEngine.UI.Text Text;
  
  void Update ()
  {
    if (Crystal.Count > 0)
      Text.text = "Crystals: " + Crystal.Count.ToString();
  }
}
