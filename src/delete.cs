/*
 * Collects UI callbacks used across levels: dismissing feedback objects, clearing input, switching
 * between a dark and a light fog setup, turning the player back into a cube, and reloading Levels
 * 10 and 11. It also writes the "all" flag that codes.check uses to refuse the unlock-all code a
 * second time, and the "bedrock" flag read by canJumpT3 and changecube.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class delete : MonoBehaviour
{

  public GameObject correct;
  public GameObject incorrect;
  public InputField input;
  public GameObject already;
  public PlayerMovement movement;
  public Camera cam;
  public GameObject lightb;
  public GameObject rlight;
  public GameObject lightanim;
  public GameObject light;

    public void deletee(){
      Destroy(gameObject);
    }
    public void anotherDelete(){
      PlayerMovement.canJump = false;
    }

    /// <summary>
    /// Runs when the success message is dismissed; "all" is saved only if the input still holds
    /// exactly this text.
    /// </summary>
    public void off(){
        correct.SetActive(false);
      if(input.text == "AFC02E0F06A002587FC7465459"){
        PlayerPrefs.SetFloat("all",1);
      }
    }
    public void off2(){
      incorrect.SetActive(false);
    }
    public void resetText(){
      input.text = null;
    }
    public void off3(){
      already.SetActive(false);
    }
    /// <summary>
    /// Dark setup: enables light and sets black fog at density 0.1 with a black camera background.
    /// The on method restores the light grey values at density 0.02.
    /// </summary>
    public void off4(){
      light.SetActive(true);
      RenderSettings.fogColor = Color.black;
      RenderSettings.fogDensity = 0.1f;
      cam.backgroundColor = Color.black;
    }
    public void on(){
      light.SetActive(false);
      RenderSettings.fogColor = new Color32(233,233,233,255);
      RenderSettings.fogDensity = 0.02f;
      cam.backgroundColor = new Color32(233,233,233,0);
    }
    /// <summary>
    /// Enables the box collider and cube mesh before disabling the sphere collider, then clears the
    /// static canBJump flag and hides the three light objects.
    /// </summary>
    public void changeShape(){
      movement.boxCol.enabled = true;
      movement.meshF.mesh = movement.cube;
      movement.sphereCol.enabled = false;
      PlayerMovement.canBJump = false;
      rlight.SetActive(false);
      lightb.SetActive(false);
      lightanim.SetActive(false);
    }
    /// <summary>
    /// Reloads the active scene when it is Level 10 or Level 11; for each level, both flag values
    /// lead to the same reload.
    /// </summary>
    public void reset(){
      if(PlayerPrefs.GetFloat("bedrock") == 0){
        if(SceneManager.GetActiveScene().name =="Level 10"){
          SceneManager.LoadScene("Level 10");
        }
      }
      if(PlayerPrefs.GetFloat("bedrock") == 1){
        if(SceneManager.GetActiveScene().name =="Level 10"){
          SceneManager.LoadScene("Level 10");
        }
      }
      if(PlayerPrefs.GetFloat("ice") == 0){
        if(SceneManager.GetActiveScene().name =="Level 11"){
          SceneManager.LoadScene("Level 11");
        }
      }
      if(PlayerPrefs.GetFloat("ice") == 1){
        if(SceneManager.GetActiveScene().name =="Level 11"){
          SceneManager.LoadScene("Level 11");
        }
      }
    }
    public void set(){
      if(SceneManager.GetActiveScene().name =="Level 10"){
        PlayerPrefs.SetFloat("bedrock",1);
      }
    }

}
