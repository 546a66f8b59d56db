/*
 * Hides the menu's unlock prompt and saves the "pinkwool" unlock flag.
 */
using UnityEngine;


public class afterunlock : MonoBehaviour
{

    public menuscript menu;

    public void afterUnlocking(){
      menu.unlockPinkWool.SetActive(false);
      PlayerPrefs.SetFloat("pinkwool",1);
    }
}
