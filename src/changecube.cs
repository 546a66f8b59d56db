/*
 * Backs the cube selection menu. Button callbacks switch panels or forward to static
 * PlayerMovement methods that pick the player's cube. Update re-reads PlayerPrefs every frame and
 * shows, hides or enables buttons to match the saved unlock flags, so an unlock written anywhere
 * appears without reopening the menu. The "afterNlvl" flags enable the wood, cobblestone, obsidian
 * and diamond ore buttons, while the other flags reveal entries on the secret panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class changecube : MonoBehaviour
{
  public GameObject menu;
  public GameObject changecubes;
  public PlayerMovement movement;
  public GameObject secretbutton;
  public GameObject secretCubesPanel;
  public GameObject questionBlock;
  public Button woodb;
  public Button cobblestoneb;
  public GameObject pinkwoolb;
  public GameObject buttonb;
  public GameObject glitchb;
  public GameObject dirtb;
  public Button obsidianb;
  public Button diamondoreb;
  public GameObject resetQuestion;
  public GameObject bedrockb;
  public GameObject iceb;

    /// <summary>
    /// Returns from the cube panel to the main menu; backbutton2 returns from the secret panel to
    /// the cube panel.
    /// </summary>
    public void backbutton()
    {
      menu.SetActive(true);
      changecubes.SetActive(false);
    }
    public void backbutton2()
    {
      changecubes.SetActive(true);
      secretCubesPanel.SetActive(false);
    }
    public void red(){
      PlayerMovement.redcube();
    }
    public void orange(){
      PlayerMovement.orangecube();
    }
    public void yellow(){
      PlayerMovement.yellowcube();
    }
    public void green(){
      PlayerMovement.greencube();
    }
    public void blue(){
      PlayerMovement.bluecube();
    }
    public void purple(){
      PlayerMovement.purplecube();
    }
    public void wood(){
      PlayerMovement.woodencube();
    }
    public void pink(){
      PlayerMovement.pinkcube();
    }
    public void cobblestone(){
      PlayerMovement.cobblestonecube();
    }
    public void question(){
      PlayerMovement.questioncube();
    }
    public void button(){
      PlayerMovement.buttoncube();
    }
    public void glitch(){
      PlayerMovement.glitchcube();
    }
    public void dirt(){
      PlayerMovement.dirtcube();
    }
    public void obsidian(){
      PlayerMovement.obsidiancube();
    }
    public void diamondore(){
      PlayerMovement.diamondorecube();
    }
    /// <summary>
    /// Writes both flags at once, so the next Update shows the pink wool and button entries along
    /// with the secret button.
    /// </summary>
    public void unlockButton(){
      PlayerPrefs.SetFloat("pinkwool",1);
      PlayerPrefs.SetFloat("mmm",1);
    }
    public void bedrock(){
      PlayerMovement.bedrockcube();
    }
    public void ice(){
      PlayerMovement.icecube();
    }
    /// <summary>
    /// Only swaps panels; which entries the secret panel lists is decided in Update.
    /// </summary>
    public void secretButton(){
      changecubes.SetActive(false);
      secretCubesPanel.SetActive(true);
    }
    public void pinkWool(){
      PlayerMovement.pinkwoolcube();
    }

      /// <summary>
      /// A missing key reads as 0, so on a fresh save every hidden entry is off and the gated
      /// buttons are not interactable. A flag holding any value other than 0 or 1 matches neither
      /// branch and leaves its button as it was.
      /// </summary>
      void Update(){

        // Each show branch also turns on secretbutton. For example, "dirt" = 1 with every other
        // flag at 0 shows both secretbutton and dirtb.
        if(PlayerPrefs.GetFloat("dirt") == 1){
          secretbutton.SetActive(true);
          dirtb.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("dirt") == 0){
          dirtb.SetActive(false);
        }

        if(PlayerPrefs.GetFloat("glitch") == 0){
          glitchb.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("glitch") == 1){
          secretbutton.SetActive(true);
          glitchb.SetActive(true);
        }

        if(PlayerPrefs.GetFloat("mmm") == 0){
          buttonb.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("mmm") == 1){
          secretbutton.SetActive(true);
          buttonb.SetActive(true);
        }

        if(PlayerPrefs.GetFloat("pinkwool") == 1){
          secretbutton.SetActive(true);
          pinkwoolb.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("pinkwool") == 0){
            pinkwoolb.SetActive(false);
        }

        // The secret button is hidden only when every listed flag is 0. With only "bedrock" or
        // "ice" at 1, no branch touches it, so it keeps its previous state.
        if (PlayerPrefs.GetFloat("pinkwool") == 0 && PlayerPrefs.GetFloat("secret") == 0 && PlayerPrefs.GetFloat("mmm") == 0 && PlayerPrefs.GetFloat("glitch") == 0 && PlayerPrefs.GetFloat("dirt") == 0 && PlayerPrefs.GetFloat("glitch") == 0 && PlayerPrefs.GetFloat("bedrock") == 0 && PlayerPrefs.GetFloat("dirt") == 0 && PlayerPrefs.GetFloat("glitch") == 0 && PlayerPrefs.GetFloat("ice") == 0){
          secretbutton.SetActive(false);
        }

        // Unlike the entries above, these buttons stay visible and only lose interactability while
        // locked.
        if (PlayerPrefs.GetFloat("after3lvl") == 1){
          woodb.interactable = true;
        }
        if (PlayerPrefs.GetFloat("after3lvl") == 0){
          woodb.interactable = false;
        }

        if (PlayerPrefs.GetFloat("after4lvl") == 1){
          cobblestoneb.interactable = true;
        }
        if (PlayerPrefs.GetFloat("after4lvl") == 0){
          cobblestoneb.interactable = false;
        }

        if (PlayerPrefs.GetFloat("secret") == 1){
          secretbutton.SetActive(true);
          questionBlock.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("secret") == 0){
          questionBlock.SetActive(false);
        }

        if (PlayerPrefs.GetFloat("after7lvl") == 1){
          obsidianb.interactable = true;
        }
        if (PlayerPrefs.GetFloat("after7lvl") == 0){
          obsidianb.interactable = false;
        }
        if (PlayerPrefs.GetFloat("after8lvl") == 1){
          diamondoreb.interactable = true;
        }
        if (PlayerPrefs.GetFloat("after8lvl") == 0){
          diamondoreb.interactable = false;
        }

        if (PlayerPrefs.GetFloat("bedrock") == 1){
          bedrockb.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("bedrock") == 0){
          bedrockb.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("ice") == 1){
          iceb.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("ice") == 0){
          iceb.SetActive(false);
        }

      }

      /// <summary>
      /// Only opens the confirmation object; no flags are cleared here.
      /// </summary>
      public void resetUnlocks(){
          resetQuestion.SetActive(true);
      }


}
