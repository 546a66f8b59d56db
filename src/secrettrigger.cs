/*
 * The first trigger entry sets "glitch" to 1 and shows the secret-cube screen. Every later entry,
 * including in later sessions, loads "Level 05" instead.
 */
using UnityEngine;

public class secrettrigger : MonoBehaviour
{
    public GameObject secretcubescreen;

    void OnTriggerEnter(Collider other)
    {
       if (PlayerPrefs.GetFloat("glitch") == 0)
        {
            PlayerPrefs.SetFloat("glitch", 1f);
            secretcubescreen.SetActive(true);
        }
        else
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Level 05");
        }
      
    }
}
