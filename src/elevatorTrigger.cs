using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Trigger that stops the player for 5 seconds and lifts the elevator.
/// </summary>
public class elevatorTrigger : MonoBehaviour
{
  public PlayerMovement movement;
  public GameObject elevatorObject;
  public bool elevator;

  void OnTriggerEnter(Collider other)
  {
    // The object is destroyed only at the coroutine's end, since destroying it stops the coroutine
    // and Update.
    StartCoroutine("stop");
  }

    IEnumerator stop(){
    elevator = true;
    movement.forward = false;
    yield return new WaitForSeconds(5);
    movement.forward = true;
    Destroy(gameObject);
  }

     /// <summary>
     /// Runs only while this object exists.
     /// </summary>
     void Update()
   {
     if(elevator){
       // Delta-scaled upward push every frame.
       elevatorObject.GetComponent<Rigidbody>().AddForce(0f,100f * Time.deltaTime ,0f, ForceMode.VelocityChange);
     }
   }

}
