/*
 * When the object named "Cube" enters outside Levels 07 and 10, it is moved to a fixed local
 * position. In Level 07 the trigger starts lifting the gate every frame, and in Level 10 it sets
 * the static canBJump and transitioning flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class canJumpT4 : MonoBehaviour
{

   public Transform cube;
    private bool pushingUp;
   public GameObject gate;

   void OnTriggerEnter(Collider other)
   {
     if (other.name == "Cube"){
       if(SceneManager.GetActiveScene().name != "Level 07"){
         if(SceneManager.GetActiveScene().name !="Level 10"){
         cube.localPosition = new Vector3(-14.50f,471f,307f);
      }}
    }
     if (SceneManager.GetActiveScene().name == "Level 07"){
       pushingUp = true;
     }
     if (SceneManager.GetActiveScene().name == "Level 10"){
       PlayerMovement.canBJump = true;
       PlayerMovement.transitioning = true;
     }
   }

   void Update()
   {
     if(pushingUp){
       gate.GetComponent<Rigidbody>().AddForce(0f,100f * Time.deltaTime ,0f, ForceMode.VelocityChange);
     }
   }
}
