/*
 * Saves the "right" flag, which canJumpT reads in Level 06, everywhere except Level 07, and shows
 * info everywhere except Level 08. In Level 10 the "bedrock" flag decides: 0 keeps the player from
 * dying, and 1 reloads the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class canJumpT3 : MonoBehaviour
{

  public GameObject info;

  void OnTriggerEnter(Collider other)
  {
    if (SceneManager.GetActiveScene().name != "Level 07"){
      PlayerPrefs.SetFloat("right",1);
    }
    if (SceneManager.GetActiveScene().name != "Level 08"){
      info.SetActive(true);
    }
    if (SceneManager.GetActiveScene().name == "Level 10" && PlayerPrefs.GetFloat("bedrock") == 0){
      info.SetActive(true);
      PlayerMovement.canDead = false;
    }
    if(SceneManager.GetActiveScene().name == "Level 10" && PlayerPrefs.GetFloat("bedrock") == 1){
      SceneManager.LoadScene("Level 10");
    }
  }
}
