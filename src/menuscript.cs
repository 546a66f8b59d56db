/*
 * Main-menu buttons. Play loads "Level 01", quit exits, and the other buttons swap the menu panel
 * for the level-select, skin-change or codes panel. Start shows only the menu and hides the skin
 * and level panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class menuscript : MonoBehaviour
{
    public GameObject menu;
    public GameObject lvlselect;
    public GameObject changepanel;
    public GameObject unlockPinkWool;
    public GameObject codesPanel;
    public void playb()
    {
        SceneManager.LoadScene("Level 01");
    }

    public void levelSelect()
    {
        menu.SetActive(false);
        lvlselect.SetActive(true);
    }

    public void quitButton()
    {
        // Application.Quit has no effect when running inside the editor.
        Application.Quit();
    }

    public void cubec()
    {
        menu.SetActive(false);
        changepanel.SetActive(true);
    }

    public void codes()
    {
        menu.SetActive(false);
        codesPanel.SetActive(true);
    }

    // Start is called before the first frame update
    void Start()
    {
        menu.SetActive(true);
        changepanel.SetActive(false);
        lvlselect.SetActive(false);
    }

    public void Update()
    {
    }
}
