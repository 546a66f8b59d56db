/*
 * Trigger whose effect depends on the active scene. It grants a super jump in Level 05 and allows
 * jumping in Level 07. In Level 06 the "right" flag decides between hiding the hint and setting
 * pushingDown.pushing. Elsewhere it shows the hint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class canJumpT : MonoBehaviour
{
  public GameObject hint;

  void OnTriggerEnter(Collider other)
  {
    if (SceneManager.GetActiveScene().name == "Level 05"){
      PlayerMovement.superjump = 1;
    }
    if (SceneManager.GetActiveScene().name == "Level 06"){
      if(PlayerPrefs.GetFloat("right") == 0){
        hint.SetActive(false);
      }
      if(PlayerPrefs.GetFloat("right") == 1){
        pushingDown.pushing = true;
      }
    }
    if (SceneManager.GetActiveScene().name == "Level 07"){
      PlayerMovement.canJump = true;
    }
    if (SceneManager.GetActiveScene().name != "Level 07"){
      if (SceneManager.GetActiveScene().name != "Level 06"){
        if (SceneManager.GetActiveScene().name !="Level 05"){
          if (SceneManager.GetActiveScene().name != "Level 11"){
            hint.SetActive(true);
          }
        }
      }
    }
    // In Level 11 the hint appears only while "ice" is 0; setting it to 1 also reveals the ice
    // entry in changecube.
    if(SceneManager.GetActiveScene().name == "Level 11" && PlayerPrefs.GetFloat("ice") == 0){
      hint.SetActive(true);
      PlayerPrefs.SetFloat("ice",1);
    }
  }

  /// <summary>
  /// Static fields survive scene loads, so pushing is cleared each time this object starts.
  /// </summary>
  void Start(){
    pushingDown.pushing = false;
  }

}
