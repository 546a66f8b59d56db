/*
 * Button handler that loads the "menu" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class second : MonoBehaviour
{
    public void seconds()
    {
        SceneManager.LoadScene("menu");
    }
}
