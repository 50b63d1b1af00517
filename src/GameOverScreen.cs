/*
 * Each frame writes the game-over message, with ScoreZone's score and count, to a label.
 */
using UnityEngine;

public class GameOverScreen : MonoBehaviour
{
  public UnityEngine.UI.Text Text;
  
  void Update ()
  {
    Text.text = "GAME OVER\n\nThank you for playing!\nYour trope score (tm) is\n" + 
    ScoreZone.Score + " out of " + ScoreZone.Count + ".";
  }
}
