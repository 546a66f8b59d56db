/*
 * Shows the hint object when any collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class hint2lvl5 : MonoBehaviour
{

  public GameObject hint;

  void OnTriggerEnter(Collider other)
  {
    this.hint.SetActive(true);
  }

}
