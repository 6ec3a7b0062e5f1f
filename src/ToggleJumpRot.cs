/*
 * Sets the linked RotateOnJump's isEnabled flag when the player enters this trigger.
 */
using UnityEngine;

public class ToggleJumpRot : MonoBehaviour
{
    public RotateOnJump script;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            script.isEnabled = true;
        }
    }
}
