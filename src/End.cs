/*
 * Marks the current level as passed when something enters this trigger. The active scene's name
 * picks which "lvlNpassed" PlayerPrefs flag is set to 1, and gammanag.CompleteLevel is asked to
 * show the completion screen. The flag is written even when CompleteLevel shows nothing because
 * PlayerMovement.canWin is false. A scene whose name matches none of the branches leaves
 * everything unchanged.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class End : MonoBehaviour
{
    public gammanag gamem;
    /// <summary>
    /// Unity accepts this parameterless form, so any collider entering fires it. gamem must be
    /// assigned in the Inspector, or the first matching branch throws.
    /// </summary>
    void OnTriggerEnter()
    {
      // Level 09 has no branch here; PlayerCollision saves "lvl9passed" on ENDLVL9.
      if (SceneManager.GetActiveScene().name == "Level 01"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl1passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 02"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl2passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 03"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl3passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 04"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl4passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 05"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl5passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 06"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl6passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 07"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl7passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 08"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl8passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 10"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl10passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 11"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl11passed",1);
      }
      if (SceneManager.GetActiveScene().name == "Level 12"){
        gamem.CompleteLevel();
        PlayerPrefs.SetFloat("lvl12passed",1);
      }
    }
}
