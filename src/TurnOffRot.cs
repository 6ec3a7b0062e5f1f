/*
 * Sets atEnd on the linked RotateOnJump when any collider enters this trigger.
 */
using UnityEngine;

public class TurnOffRot : MonoBehaviour
{
    public RotateOnJump roj;
    private void OnTriggerEnter2D(Collider2D other)
    {
        roj.atEnd = true;
    }
}
