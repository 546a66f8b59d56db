using UnityEngine;

public class hint : MonoBehaviour
{
    public GameObject h;
    bool canJump;
    Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

   /// <summary>
   /// Any entering collider fires this; neither effect is reset here.
   /// </summary>
   private void OnTriggerEnter() {
        h.SetActive(true);       
        PlayerMovement.canJump = true;
   }
}
