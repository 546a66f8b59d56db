/*
 * Level-select screen. Each levelN button loads the scene "Level NN", the page methods switch
 * between three button panels, and backbutton returns to the main menu. Every frame, Update copies
 * the saved "lvlNpassed" preferences onto the lock overlays. When level N is stored as passed (1),
 * the locker for level N+1 is hidden; when it is 0, the locker is shown. Level 1 has no locker.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class lvlselectmenuscript : MonoBehaviour
{
    public GameObject menu;
    public GameObject lvlselect;
    public GameObject lvlselect2;
    public GameObject lvlselect3;

    public GameObject lockerlvl2;
    public GameObject lockerlvl3;
    public GameObject lockerlvl4;
    public GameObject lockerlvl5;
    public GameObject lockerlvl6;
    public GameObject lockerlvl7;
    public GameObject lockerlvl8;
    public GameObject lockerlvl9;
    public GameObject lockerlvl10;
    public GameObject lockerlvl11;
    public GameObject lockerlvl12;


    /// <summary>
    /// Scene names use the two-digit form. For example, level6 loads "Level 06", the exact name
    /// PlayerMovement.Start compares against.
    /// </summary>
    public void level1()
    {
        SceneManager.LoadScene("Level 01");
    }

    public void level2()
    {
        SceneManager.LoadScene("Level 02");
    }

    public void level3()
    {
        SceneManager.LoadScene("Level 03");
    }

    public void level4()
    {
        SceneManager.LoadScene("Level 04");
    }

    public void level5()
    {
        SceneManager.LoadScene("Level 05");
    }

    public void level6()
    {
        SceneManager.LoadScene("Level 06");
    }
    public void level7()
    {
        SceneManager.LoadScene("Level 07");
    }
    public void level8()
    {
        SceneManager.LoadScene("Level 08");
    }
    public void level9()
    {
        SceneManager.LoadScene("Level 09");
    }
    public void level10()
    {
        SceneManager.LoadScene("Level 10");
    }
    public void level11()
    {
        SceneManager.LoadScene("Level 11");
    }
    public void level12()
    {
        SceneManager.LoadScene("Level 12");
    }

    /// <summary>
    /// Besides their own panel, page1 and page3 change only page 2, so they rely on being opened
    /// from page 2.
    /// </summary>
    public void page1()
    {
        lvlselect.SetActive(true);
        lvlselect2.SetActive(false);
    }

    public void page2()
    {
        lvlselect.SetActive(false);
        lvlselect2.SetActive(true);
        lvlselect3.SetActive(false);
    }

    public void page3()
    {
        lvlselect2.SetActive(false);
        lvlselect3.SetActive(true);
    }

    /// <summary>
    /// Hides all three pages so none stays visible behind the menu.
    /// </summary>
    public void backbutton()
    {
        menu.SetActive(true);
        lvlselect.SetActive(false);
        lvlselect2.SetActive(false);
        lvlselect3.SetActive(false);
    }


    void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

        // A missing key reads as 0, so a fresh save shows every locker from level 2 up. Example:
        // lvl4passed = 1 hides lockerlvl5. A value other than 0 or 1 matches neither test and
        // leaves the locker as it was.
        if (PlayerPrefs.GetFloat("lvl1passed") == 1f)
        {
            lockerlvl2.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl2passed") == 1f)
        {
            lockerlvl3.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl1passed") == 0)
        {
            lockerlvl2.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl2passed") == 0)
        {
            lockerlvl3.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl3passed") == 1f)
        {
            lockerlvl4.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl3passed") == 0)
        {
            lockerlvl4.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl4passed") == 1f)
        {
            lockerlvl5.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl4passed") == 0)
        {
            lockerlvl5.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl5passed") == 1f)
        {
            lockerlvl6.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl5passed") == 0)
        {
            lockerlvl6.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl6passed") == 1f)
        {
            lockerlvl7.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl6passed") == 0)
        {
            lockerlvl7.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl7passed") == 1f)
        {
            lockerlvl8.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl7passed") == 0)
        {
            lockerlvl8.SetActive(true);
        }
        // The two tests for each level exclude each other, so their order within a pair does not
        // matter.
        if (PlayerPrefs.GetFloat("lvl8passed") == 0)
        {
            lockerlvl9.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl8passed") == 1f)
        {
            lockerlvl9.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl9passed") == 0)
        {
            lockerlvl10.SetActive(true);
        }
        // lvl9passed is written by PlayerCollision when the level-9 end trigger is touched.
        if (PlayerPrefs.GetFloat("lvl9passed") == 1f)
        {
            lockerlvl10.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl10passed") == 0)
        {
            lockerlvl11.SetActive(true);
        }
        if (PlayerPrefs.GetFloat("lvl10passed") == 1f)
        {
            lockerlvl11.SetActive(false);
        }
        // Level 12's locker follows lvl11passed. It is the last pair checked.
        if (PlayerPrefs.GetFloat("lvl11passed") == 1f)
        {
            lockerlvl12.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("lvl11passed") == 0)
        {
            lockerlvl12.SetActive(true);
        }

    }
}
