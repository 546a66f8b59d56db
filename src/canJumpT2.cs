/*
 * Outside Levels 07 and 10 it grants a super jump, shows jumpH and destroys itself so it fires
 * once. In those two levels it only shows jumpH and stays in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class canJumpT2 : MonoBehaviour
{
  public GameObject jumpH;

  void OnTriggerEnter(Collider other)
  {
    if (SceneManager.GetActiveScene().name != "Level 07"){
      if(SceneManager.GetActiveScene().name != "Level 10"){
      PlayerMovement.superjump = 1;
      jumpH.SetActive(true);
      Destroy(gameObject);
    }}

    if (SceneManager.GetActiveScene().name == "Level 07"){
      jumpH.SetActive(true);
    }
    if (SceneManager.GetActiveScene().name == "Level 10"){
      jumpH.SetActive(true);
    }

  }

}
