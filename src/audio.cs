using UnityEngine;

/// <summary>
/// Makes Unity add an AudioSource when this is attached in the editor.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class audio : MonoBehaviour
{
    public AudioSource audios;
    public AudioClip KevinM;
    // Start is called before the first frame update
    void Start()
    {
        // Plays once when the object starts and does not loop.
        audios.PlayOneShot(KevinM);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
