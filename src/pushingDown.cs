/*
 * Pushes the attached Rigidbody downward each frame while the shared static flag is set.
 */
using UnityEngine;

public class pushingDown : MonoBehaviour
{
    private Rigidbody rb;
    public static bool pushing = false;
    void Update()
    {
        // Scaling by deltaTime adds about 100 units per second of downward speed.
        if(pushing) rb.AddForce(0,-100*Time.deltaTime,0, ForceMode.VelocityChange);
    }
    private void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

}
