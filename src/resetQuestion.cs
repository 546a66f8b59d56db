/*
 * Confirmation dialog for wiping saved progress. yes resets the skin to red (color 1), writes 0 to
 * each listed progress and unlock key, and closes the dialog. no only closes it.
 */
using UnityEngine;

public class resetQuestion : MonoBehaviour
{
    public GameObject resetQuestionScreen;

    public void yes()
    {
        // The player's loaded color is not changed here. The red skin appears from the next
        // PlayerMovement.Start.
        PlayerMovement.redcube();
        PlayerPrefs.SetFloat("after3lvl", 0f);
        // Writing 0 matches the level-select checks, which show a locker when its key is 0.
        PlayerPrefs.SetFloat("lvl1passed", 0f);
        PlayerPrefs.SetFloat("lvl2passed", 0f);
        PlayerPrefs.SetFloat("lvl3passed", 0f);
        PlayerPrefs.SetFloat("lvl4passed", 0f);
        PlayerPrefs.SetFloat("after4lvl", 0f);
        PlayerPrefs.SetFloat("secret", 0f);
        PlayerPrefs.SetFloat("pinkwool", 0f);
        PlayerPrefs.SetFloat("mmm", 0f);
        PlayerPrefs.SetFloat("glitch", 0f);
        PlayerPrefs.SetFloat("lvl5passed", 0f);
        PlayerPrefs.SetFloat("right", 0f);
        PlayerPrefs.SetFloat("lvl6passed", 0f);
        PlayerPrefs.SetFloat("dirt", 0f);
        PlayerPrefs.SetFloat("after7lvl", 0f);
        PlayerPrefs.SetFloat("lvl7passed", 0f);
        PlayerPrefs.SetFloat("after8lvl", 0f);
        PlayerPrefs.SetFloat("lvl8passed", 0f);
        PlayerPrefs.SetFloat("all", 0f);
        PlayerPrefs.SetFloat("lvl9passed", 0f);
        PlayerPrefs.SetFloat("lvl10passed", 0f);
        PlayerPrefs.SetFloat("bedrock", 0f);
        PlayerPrefs.SetFloat("lvl11passed", 0f);
        PlayerPrefs.SetFloat("ice", 0f);
        // The dialog closes only after all keys are written.
        resetQuestionScreen.SetActive(false);
    }

    public void no()
    {
        resetQuestionScreen.SetActive(false);
    }
}
