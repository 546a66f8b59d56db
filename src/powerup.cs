/*
 * Pickup that grants one super jump: any collider entering the trigger sets the shared flag and
 * destroys the pickup. Update spins it 100 degrees per second about each axis.
 */
using UnityEngine;

public class powerup : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        PlayerMovement.superjump = 1;
        Destroy(gameObject);
    }
    void Update()
    {
        
        transform.Rotate(new Vector3(0, Time.deltaTime * 100f, 0));
        transform.Rotate(new Vector3(Time.deltaTime * 100f, 0, 0));
        transform.Rotate(new Vector3(0, 0, Time.deltaTime * 100f));
    }
}
