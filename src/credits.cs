/*
 * Menu buttons: quit loads the "menu" scene and start loads "Level 01".
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class credits : MonoBehaviour
{
  public void quit(){
    SceneManager.LoadScene("menu");
  }
  public void start(){
    SceneManager.LoadScene("Level 01");
  }
}
