/*
 * Checks text typed into the codes panel against three codes set in Start and reacts by showing
 * feedback objects. The unlock-all code writes every level and cube flag the other scripts read,
 * but only while "all" is still 0; delete.off sets "all" to 1 when the input holds a particular
 * text. A second code shows unlockPinkWool unless pink wool is already unlocked. A third loads the
 * "secretLevel" scene unless "mmm" is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class codes : MonoBehaviour
{

  public InputField input;
  public GameObject correct;
  public GameObject incorrect;
  public GameObject menu;
  public GameObject codesPanel;
  public menuscript menuS;
  public GameObject unlockPinkWool;

  private string unlockAll;
  private string pinkWool;
  private string theSP;

  public GameObject already;

  /// <summary>
  /// The three comparisons are independent ifs, so a match can show correct or already. The
  /// incorrect object is shown only when the text matches none of the codes.
  /// </summary>
  public void check(){
    if(input.text == unlockAll){
      if(PlayerPrefs.GetFloat("all") == 0){
      correct.SetActive(true);
      PlayerPrefs.SetFloat("after3lvl",1);
      PlayerPrefs.SetFloat("lvl1passed",1);
      PlayerPrefs.SetFloat("lvl2passed",1);
      PlayerPrefs.SetFloat("lvl3passed",1);
      PlayerPrefs.SetFloat("lvl4passed",1);
      PlayerPrefs.SetFloat("after4lvl",1);
      PlayerPrefs.SetFloat("secret",1);
      PlayerPrefs.SetFloat("pinkwool",1);
      PlayerPrefs.SetFloat("mmm",1);
      PlayerPrefs.SetFloat("glitch",1);
      PlayerPrefs.SetFloat("lvl5passed",1);
      PlayerPrefs.SetFloat("right",1);
      PlayerPrefs.SetFloat("lvl6passed",1);
      PlayerPrefs.SetFloat("dirt",1);
      PlayerPrefs.SetFloat("after7lvl",1);
      PlayerPrefs.SetFloat("lvl7passed",1);
      PlayerPrefs.SetFloat("after8lvl",1);
      PlayerPrefs.SetFloat("lvl8passed",1);
      PlayerPrefs.SetFloat("lvl9passed",1);
      PlayerPrefs.SetFloat("lvl10passed",1);
      PlayerPrefs.SetFloat("bedrock",1);
      PlayerPrefs.SetFloat("lvl11passed",1);
      PlayerPrefs.SetFloat("ice",1);
    }
      if(PlayerPrefs.GetFloat("all") == 1){
        already.SetActive(true);
      }
    }
    if(input.text == pinkWool){
      if(PlayerPrefs.GetFloat("pinkwool") == 0){
      unlockPinkWool.SetActive(true);
      }
      if (PlayerPrefs.GetFloat("pinkwool") == 1){
        already.SetActive(true);
      }
    }
    if(input.text == theSP){
      if(PlayerPrefs.GetFloat("mmm") == 0){
      SceneManager.LoadScene("secretLevel");
      }
      if (PlayerPrefs.GetFloat("mmm") == 1){
        already.SetActive(true);
      }
    }
    if(input.text != unlockAll && input.text != pinkWool && input.text != theSP){
      incorrect.SetActive(true);
    }
  }
   public void back(){
     menu.SetActive(true);
     codesPanel.SetActive(false);
   }

   /// <summary>
   /// The code strings are assigned here, so check relies on Start having run first.
   /// </summary>
   void Start(){
     unlockAll = "twojastaratokoparaatwojstaryjaodpala";
     pinkWool = "sex";
     theSP = "tsp";
   }
}
