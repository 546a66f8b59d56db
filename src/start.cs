/*
 * anim hides the assigned start UI object.
 */
using UnityEngine;

public class start : MonoBehaviour
{
    public GameObject startUI;

    public void anim()
    {
        startUI.SetActive(false);
    }
}
