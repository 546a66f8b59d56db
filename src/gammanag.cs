/*
 * Holds static end-of-run state. EndGame sets gameHasEnded and reloads the active scene by name,
 * but does nothing once that flag is set or while canWin is false. CompleteLevel shows the
 * completion UI only while canWin is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gammanag : MonoBehaviour
{

   public static bool gameHasEnded;
   public static float restartDelay = 2f;
   public GameObject completeLevelUI;

   public PlayerMovement movement;

   public void Start(){
     restartDelay = 2f;
   }

   public static void EndGame(){
     if(!gameHasEnded && PlayerMovement.canWin){
       gameHasEnded = true;
       Debug.Log("END!");
       Restart();
     }
   }

   public static void Restart(){
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
   }

   public void CompleteLevel(){
     if(PlayerMovement.canWin){
     Debug.Log("YOU WON!");
     completeLevelUI.SetActive(true);
   }
 }
}
