/*
 * Shows the secret panel when a collider enters this trigger, but only while the "secret"
 * preference is still 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class secretcube : MonoBehaviour
{
    public GameObject secret;

    void OnTriggerEnter(Collider other)
    {
        if (PlayerPrefs.GetFloat("secret") == 0)
        {
            secret.SetActive(true);
        }
    }
}
