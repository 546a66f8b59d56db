/*
 * Reloads the active scene when R is pressed, except in "secretLevel" and the menu. The reload
 * runs Start again, which resets the player's shared flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            if (SceneManager.GetActiveScene().name != "secretLevel")
            {
                if (SceneManager.GetActiveScene().name != "menu")
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }
        }
    }
}
