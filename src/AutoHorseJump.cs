/*
 * Makes one jump happen when an object tagged "Horse" enters this trigger, by setting the object's
 * jump height and raising the jump flag on its AutoScript.
 */
using UnityEngine;

public class AutoHorseJump : MonoBehaviour
{
    /// <summary>
    /// Once set, later entries are ignored.
    /// </summary>
    private bool hasJumped = false;

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Horse")
        {
            AutoScript scr = other.GetComponent<AutoScript>();
            AutoScroller scr2 = other.GetComponent<AutoScroller>();
            if (scr != null && !hasJumped)
            {
                // Do the jump
                scr2.jumpHeight = 750f;
                // AutoScript's next Update reads this flag, calls Move with jump set, then clears
                // it.
                scr.jump = true;

                // Ignore future triggers
                hasJumped = true;
            }
        }
    }
}
