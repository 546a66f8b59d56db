/*
 * Closing the introduction panel sets the static canBJump flag and hides the panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class introducingBallScript : MonoBehaviour
{
    public GameObject introducing;

    public void off(){
      PlayerMovement.canBJump = true;
      introducing.SetActive(false);
    }
}
