/*
 * Tracks sliding, flying and underwater from trigger tags on this object. It turns playerMovement
 * off while the object overlaps a Slide and back on whenever vertical velocity is exactly zero.
 */
using UnityEngine;

public class playerMovementDisabler : MonoBehaviour
{
    public bool sliding;
    public bool flying;
    public bool underwater;
    bool isGrounded;
    private Rigidbody2D myRigidbody;

    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
    }

     private void Update()
     {
         // This is an exact float comparison, so any nonzero vertical speed, however small, keeps
         // movement disabled.
         if(myRigidbody.velocity.y == 0)
         {
             isGrounded = true;
             sliding = false;
             flying = false;
             GetComponent<playerMovement>().enabled = true;
         }
     }

     void OnTriggerEnter2D(Collider2D other)
     {
         if(other.tag == "Wall"&& flying == true)
         {
             // Hitting a Wall while flying stops all motion at once.
             myRigidbody.velocity = new Vector2(0f, 0f);
             flying = false;
         }
     }

     void OnTriggerStay2D(Collider2D other)
     {
         if(other.tag == "Water")
         {
             // Nothing here sets this back to false.
             underwater = true;
         }

         if(other.tag == "Slide")
         {
            // This is reapplied on each physics step while the object overlaps a Slide, and Update
            // turns movement back on once vertical velocity reaches zero.
            sliding = true;
            flying = true;
            GetComponent<playerMovement>().enabled = false;
         }
     }
}
