/*
 * Detects a landing of this Rigidbody2D and plays a scripted move. Falling is flagged once
 * vertical velocity reaches -0.1 or below, and a landing is a later frame where it is exactly 0.
 * On landing it starts the camera shake and runs MoveUp, which then chains Open. That sequence
 * slides right, rises, and finally snaps back to the local position stored in Start.
 */
using UnityEngine;
using System.Collections;

public class Shake : MonoBehaviour
{
    Rigidbody2D rb;
    public CamShakeSimple shake;
    bool falling;
    private Vector3 origin;
    void Start()
    {
        origin = transform.localPosition;
        rb = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        if(rb.velocity.y <= -0.1)
        {
            falling = true;
        }
        if (falling)
        {
            // Needs an exact zero, so a body still sliding with any small vertical speed is not
            // counted as landed.
            if (rb.velocity.y == 0)
            {
                shake.StartShake();
                // Clearing the flag here makes the shake and move sequence fire once per fall, not
                // on every resting frame.
                falling = false;
                StartCoroutine("MoveUp");
            }
        }
    }

    IEnumerator MoveUp()
    {
        float wait = 2;
        float currenttime = 0;
        float xcoord = 7;
        float xstart = transform.localPosition.x;
        while(currenttime < wait)
        {
            currenttime += Time.deltaTime;
            // x is interpolated from elapsed time, so over the 2 seconds it goes from xstart to
            // about xstart + 7 while y is kept as it is.
            transform.localPosition = new Vector3(xstart + xcoord * (currenttime / wait), transform.localPosition.y, 0);
            yield return null;
        }
        if(currenttime >= wait)
        {
            // Open begins only after the slide, so it starts from the already shifted x.
            StartCoroutine("Open");
        }
    }

    IEnumerator Open()
    {
        float starttime = 3;
        float currtime = 0;
        float ycoord = 20;
        float xcoord = 7;
        float ystart = transform.localPosition.y;
        float xstart = transform.localPosition.x;
        while (currtime < starttime)
        {
            // For the first 1.5 seconds only y rises. After that, x uses the full time fraction,
            // so it jumps to about xstart + 3.5 and reaches xstart + 7 at 3 seconds.
            if (currtime > starttime / 2)
            {
                transform.localPosition = new Vector3(xstart + xcoord * (currtime / starttime), ystart + ycoord * (currtime / starttime), 0);
            }
            else
            {
                transform.localPosition = new Vector3(xstart, ystart + ycoord * (currtime / starttime), 0);
            }
            currtime += Time.deltaTime;
            // y moves on to the new time; x stays where the branch above put it, so x waits for
            // the halfway point.
            transform.localPosition = new Vector3(transform.localPosition.x, ystart + ycoord * (currtime / starttime), 0);
            yield return null;
        }
        if(currtime >= starttime)
        {
            // Returning to origin lets the next landing replay the sequence from the same start
            // point.
            transform.localPosition = origin;
        }
    }

    /// <summary>
    /// Moves the world position 5 units left over 6 seconds, leaving y unchanged because ycoord is
    /// 0.
    /// </summary>
    IEnumerator XMove()
    {
        float starttime = 6;
        float currtime = 0;
        float ycoord = 0;
        float xcoord = -5;
        float ystart = transform.position.y;
        float xstart = transform.position.x;
        while (currtime < starttime)
        {
            currtime += Time.deltaTime;
            transform.position = new Vector3(xstart + xcoord * (currtime / starttime), ystart + ycoord * (currtime / starttime), 0);
            yield return null;
        }
    }
}
