/*
 * Moves a body back and forth along x between two markers. Going left past point1 turns it right,
 * and going right past point2 turns it left. Each frame adds a velocity change of 10 per second in
 * the current direction. Start fetches rb from the same object.
 */
using UnityEngine;

public class obstacle : MonoBehaviour
{
    public Transform point1;
    public Transform point2;
    private Rigidbody rb;
    public bool left;

   
    void Update()
    {
        if (rb.position.x < point1.position.x)
        {
            left = false;
        }
        if (rb.position.x > point2.position.x)
        {
            left = true;
        }

        if (left == true)
        {
            rb.AddForce(-10f * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
        if (left == false)
        {
            rb.AddForce(10f * Time.deltaTime, 0, 0, ForceMode.VelocityChange);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        left = false;
    }
}
