/*
 * Moves the player from one level to the next, with Levels 03, 04, 07 and 08 handled separately.
 * LoadNLEVEL advances any other scene by build index. For those four, CompleteLVL3/4/7/8 record an
 * "afterNlvl" PlayerPrefs flag, which changecube reads to enable cube buttons, and LoadNextLevel
 * advances only once that flag is 1. Every path that loads from one of the four first sets the
 * static PlayerMovement.canDead to false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelComplete : MonoBehaviour
{

    /// <summary>
    /// Loads the scene after the active one in build order, so a scene at build index 2 goes to
    /// index 3. The four nested name checks leave the special levels to the methods below.
    /// </summary>
    public void LoadNLEVEL(){
      if(SceneManager.GetActiveScene().name != "Level 03"){
        if(SceneManager.GetActiveScene().name != "Level 04"){
          if(SceneManager.GetActiveScene().name != "Level 07"){
            if(SceneManager.GetActiveScene().name != "Level 08"){
             SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
          }}}
      }
    }
    public void LoadNextLevel(){
      if(PlayerPrefs.GetFloat("after3lvl") == 1){
        if(SceneManager.GetActiveScene().name =="Level 03"){
          PlayerMovement.canDead = false;
          SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
      }
      if(PlayerPrefs.GetFloat("after4lvl") == 1){
        if(SceneManager.GetActiveScene().name =="Level 04"){
          PlayerMovement.canDead = false;
          SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
      }
      if(PlayerPrefs.GetFloat("after7lvl") == 1){
        if(SceneManager.GetActiveScene().name =="Level 07"){
          PlayerMovement.canDead = false;
          SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
      }
      if(PlayerPrefs.GetFloat("after8lvl") == 1){
        if(SceneManager.GetActiveScene().name =="Level 08"){
          PlayerMovement.canDead = false;
          SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
      }
    }
    /// <summary>
    /// SceneManager.LoadScene takes effect on the next frame, so the flag below is still written
    /// after the load call.
    /// </summary>
    public void CompleteLVL3(){
      if(SceneManager.GetActiveScene().name == "Level 03"){
        PlayerMovement.canDead = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        PlayerPrefs.SetFloat("after3lvl",1);
      }
    }
    public void CompleteLVL4(){
      if(SceneManager.GetActiveScene().name == "Level 04"){
        PlayerMovement.canDead = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        PlayerPrefs.SetFloat("after4lvl",1);
      }
    }
    public void CompleteLVL7(){
      if(SceneManager.GetActiveScene().name == "Level 07"){
        PlayerMovement.canDead = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        PlayerPrefs.SetFloat("after7lvl",1);
      }
    }
    public void CompleteLVL8(){
      if(SceneManager.GetActiveScene().name == "Level 08"){
        PlayerMovement.canDead = false;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        PlayerPrefs.SetFloat("after8lvl",1);
      }
    }

    void Start(){
    }

    public void canDead(){
      PlayerMovement.canDead = false;
    }



}
