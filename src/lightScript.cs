/*
 * setVisible sets all four channels of realLight's tint, alpha included, to 255.
 */
using UnityEngine;
using UnityEngine.UI;

public class lightScript : MonoBehaviour
{
  public Image realLight;

  public void setVisible(){
    realLight.color = new Color(255f,255f,255f,255f);
  }

}
