/*
 * When any collider enters, this stops the linked body, makes it kinematic, disables its AI
 * script, switches the animator to standing and snaps it to a fixed height.
 */
using UnityEngine;

public class StopFlipper : MonoBehaviour
{
    public Rigidbody2D rb;
    public AIScript script;
    public Animator anim;
    public SpriteRenderer spr;
    private void OnTriggerEnter2D(Collider2D other)
    {
        rb.velocity = new Vector2(0f, 0f);
        rb.isKinematic = true;
        script.enabled = false;
        anim.SetBool("StandUp", true);
        anim.SetBool("Flap", false);
        // Only y changes; x and z keep their current values.
        rb.transform.position = new Vector3(rb.transform.position.x, 1.77f, rb.transform.position.z);
        spr.flipX = false;
    }
}
