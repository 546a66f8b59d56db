/*
 * On the first call, sets "secret" to 1 and reloads the current scene. Once the key is set, load
 * does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class secret : MonoBehaviour
{
    public void load()
    {
        if (PlayerPrefs.GetFloat("secret") == 0)
        {
            PlayerPrefs.SetFloat("secret", 1f);
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
