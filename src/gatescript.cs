/*
 * Once anything enters the trigger, the gate gains upward velocity every frame, about 100 units/s
 * per second.
 */
using UnityEngine;

public class gatescript : MonoBehaviour
{
  public GameObject gate;
  private bool opened;

   void OnTriggerEnter(Collider other)
   {
     opened = true;
   }

   void Update()
   {
     if(opened){
       gate.GetComponent<Rigidbody>().AddForce(0f,100f * Time.deltaTime ,0f, ForceMode.VelocityChange);
     }
   }
}
