/*
 * Makes this snowball burst when a rock tagged "Rock" enters its trigger while that rock's
 * onPlayer is false. On a burst it hides the sprite, plays the child particle system, and disables
 * its own collider. It then lets each listed snowballScript fall under physics with a random push,
 * and about a second later stops their spinning. hasCollided makes the burst happen only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SnowballHit : MonoBehaviour
{
    public ParticleSystem emitter;
    public SpriteRenderer sprite;
    public BoxCollider2D coll;
    private bool hasCollided;
    public snowballScript[] snowballs;

    // Start is called before the first frame update
    void Start()
    {
        // These lookups replace whatever was assigned in the inspector with components found on
        // this object and its children.
        sprite = gameObject.GetComponent<SpriteRenderer>();
        emitter = gameObject.GetComponentInChildren<ParticleSystem>();
        coll = gameObject.GetComponent<BoxCollider2D>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!hasCollided)
        {
            if (other.tag == "Rock")
            {
                pickupScriptV2 pickupScript = other.gameObject.GetComponent<pickupScriptV2>();
                if(pickupScript != null)
                {
                    // A rock whose onPlayer is true passes through without effect.
                    if (pickupScript.onPlayer == false)
                    {
                        print("Hit by rock");
                        sprite.enabled = false;
                        emitter.Play();
                        coll.enabled = false;
                        hasCollided = true;
                        foreach (snowballScript ball in snowballs)
                        {
                            ball.rb.isKinematic = false;
                            ball.inactive = false;
                            // The integer Random.Range excludes its upper bound, so the sideways
                            // force is an integer from -20 to 19 and the upward force is always
                            // 20.
                            ball.rb.AddForce(new Vector2(Random.Range(-20, 20), 20));
                            // Runs inside the loop, so one ResetVelocity starts per ball, and each
                            // one zeroes the spin of every ball after one second.
                            StartCoroutine("ResetVelocity");
                        }
                    }
                }
                    
            }
        }
    }

    IEnumerator ResetVelocity()
    {
        float timeleft = 1;
        while(timeleft > 0)
        {
            timeleft -= Time.deltaTime;
            yield return null;
        }
        // The loop above only ends once timeleft is at or below zero, so this branch runs whenever
        // the coroutine finishes.
        if(timeleft <= 0)
        {
            foreach (snowballScript ball in snowballs)
            {
                ball.rb.angularVelocity = 0;
            }
        }
    }
}
