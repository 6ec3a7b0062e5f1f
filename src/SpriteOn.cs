using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pickup that explodes on touching a bouncy box collider. It hides its sprite, holds still for
/// about one second, then returns to where it started.
/// </summary>
public class SpriteOn : MonoBehaviour
{
    private GameObject sprite;
    private bool triggered;
    private ParticleSystem em;
    public BoxCollider2D worldcoll;
    private Rigidbody2D rb; 
    private Vector3 location;

    // Start is called before the first frame update
    void Start()
    {
        sprite = gameObject.GetComponentInChildren<SpriteRenderer>().gameObject;
        sprite.SetActive(false);
        em = GetComponentInChildren<ParticleSystem>();
        rb = GetComponent<Rigidbody2D>();
        // The start position is cached once here, and every reset returns the item to it.
        location = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if(gameObject.GetComponent<pickupScriptV2>().onPlayer == true)
        { 
            //Check if it is on the player, if so, turn the sprite on again
            sprite.SetActive(true);
            // This re-arms the explosion on every frame that the item is carried.
            isTriggered(false);
        }
    }
    /// <summary>
    /// Only a BoxCollider2D tagged "Bouncy" sets this off, and it fires once until
    /// isTriggered(false) is called.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        //Trigger if another object with a box collider 2D is near the pick up
        if(other.tag == "Bouncy" && other.GetType() == typeof(BoxCollider2D) && triggered == false)
        {
            Debug.Log("Exploding");
            em.Play();
            //Enable bounce physics
            BounceVspeed b = other.GetComponent<BounceVspeed>();
            b.isEnabled = true;
            //Disable box collider so the player doesn't randomly bounce on va
            worldcoll.enabled = false;
            b.turnOnSprite();
            sprite.SetActive(false);
            triggered = true;
            StartCoroutine("SetPos");
            // Velocity is zeroed here and again each frame in SetPos, so the item does not drift
            // during the wait.
            rb.velocity = new Vector2(0, 0);
        }
    }
    //Used to judge if the player has interacted with the object & it has been triggered
    public void isTriggered(bool opt)
    {
        triggered = opt;
    }
    //Sets the collectable item back into the level
    public void setPosition(float x, float y)
    {
        gameObject.transform.position = location;
        sprite.SetActive(false);
        worldcoll.enabled = true;
    }

    /// <summary>
    /// Runs for about one second of frames, because timeleft starts at 1 and loses deltaTime each
    /// frame, then resets the item.
    /// </summary>
    private IEnumerator SetPos()
    {
        float timeleft = 1f;
        while (timeleft > 0)
        {
            timeleft -= Time.deltaTime;
            rb.velocity = new Vector2(0, 0);
            yield return null;
        }
        if (timeleft <= 0f)
        {
            Debug.Log("Set Pos");
            setPosition(-26.88f, -12.87f);
        }
    }
}
