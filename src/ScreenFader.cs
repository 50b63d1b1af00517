/*
 * Exposes the most recently awakened instance through the static Instance field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour
{
  public static ScreenFader Instance;
  
  void Awake ()
  {
    Instance = this;
  }
}
