/*
 * When the player enters, this clears isKinematic so the boulder body falls under physics, then
 * starts the boulder timer.
 */
using UnityEngine;

public class TriggerDrop : MonoBehaviour
{
    public Rigidbody2D rb;
    public BoulderTimer bt;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            rb.isKinematic = false;
            bt.BoulderStart();
        }
    }
}
