/*
 * Two-choice prompt. first removes this object. second stores "mmm" as 1 and returns to the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class somethingS : MonoBehaviour
{
    public void first()
    {
        Destroy(gameObject);
    }

    public void second()
    {
        PlayerPrefs.SetFloat("mmm", 1f);
        SceneManager.LoadScene("menu");
    }
}
