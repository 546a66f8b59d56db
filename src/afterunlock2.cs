/*
 * Loads the "Level 05" scene by name when unlock is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class afterunlock2 : MonoBehaviour
{
        public void unlock(){
            SceneManager.LoadScene("Level 05");
          }
}
