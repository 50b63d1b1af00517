/*
 * Shows a save status on a UI label: "Saving" gains a dot every tick, then a success or failure
 * message appears and clears after StayTime. Other code reaches it through the static Instance set
 * in Awake.
 */
using System.Collections;
using UnityEngine;

public class SavingIndicator : MonoBehaviour
{
  public Color SuccessColor;
  public Color FailColor;
  
  public float TickTime = 0.2f;
  public float StayTime = 5.0f;
  
  public UnityEngine.UI.Text Text;
  
  public static SavingIndicator Instance;
  
  void Awake ()
  {
    Instance = this;
  }

  public void IndicateSave (bool successful)
  {
    // Stopping the running animation means a new save restarts the sequence, so two coroutines
    // never write the label at once.
    StopAllCoroutines();
    StartCoroutine(IndicateSaveCoroutine(successful));
  }

  IEnumerator IndicateSaveCoroutine (bool successful)
  {
    Text.color = SuccessColor;
    Text.text = "Saving";
    yield return new WaitForSeconds(TickTime);
    Text.text += ".";
    yield return new WaitForSeconds(TickTime);
    Text.text += ".";
    yield return new WaitForSeconds(TickTime);
    Text.text += ".";
    yield return new WaitForSeconds(TickTime);
    if (successful)
      Text.text = "Saving successful!";
    else
    {
      Text.color = FailColor;
      Text.text = "Saving failed!";
    }
    yield return new WaitForSeconds(StayTime);
    Text.text = string.Empty;
  }
}
