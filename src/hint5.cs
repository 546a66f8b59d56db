/*
 * Entering the trigger shows the hint and starts lifting the wall; Update then adds 100 ×
 * deltaTime upward velocity each frame.
 */
using UnityEngine;

public class hint5 : MonoBehaviour
{

  public GameObject hint;
  public GameObject wall;
  private bool up;


  void OnTriggerEnter(Collider other)
  {
    up = true;
    this.hint.SetActive(true);
  }

  void Start(){
    up = false;
  }

  void Update()
  {
    if(up){
      wall.GetComponent<Rigidbody>().AddForce(0f,100f * Time.deltaTime ,0f, ForceMode.VelocityChange);
    }
  }

}
