/*
 * Shows the attached Rigidbody's z position, rounded to a whole number, in a UI text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Text scoretext;
    private Rigidbody rb;
    void Update()
    {
        scoretext.text = rb.position.z.ToString("0");
    }
    private void Start()
    {
        rb = GetComponent<Rigidbody>();
    }
}
