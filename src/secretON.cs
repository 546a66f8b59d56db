/*
 * Trigger that leads to "Level 06". Until "dirt" is set, it shows the secret-cube screen instead.
 * That screen's restart button sets "dirt" to 1 and then loads the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class secretON : MonoBehaviour
{
    public GameObject secretCubeScreen;

    void OnTriggerEnter(Collider other)
    {
        if (PlayerPrefs.GetFloat("dirt") == 0)
        {
            secretCubeScreen.SetActive(true);
        }
        else
        {
            SceneManager.LoadScene("Level 06");
        }
    }

    public void restart()
    {
        PlayerPrefs.SetFloat("dirt", 1f);
        SceneManager.LoadScene("Level 06");
    }
}
