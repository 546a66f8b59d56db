/*
 * Removes its own GameObject when first() is called, after Start has cached the attached Animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class firstS : MonoBehaviour
{
   public  GameObject nexttext;
  
    bool klok = false;
   Animator anim;
      public void first()
    {
        // Destroys the entire GameObject this script is attached to, not only this component.
        Destroy(this.gameObject);
    }
    // Update is called once per frame
    public void Update()
    {
        
    }
    public void Start()
    {
        anim = GetComponent<Animator>();
    }
}
