using UnityEngine;

// A simple script that makes fake key presses for the AutoScroller
// Example usage:
// 1. (optional) Assign the AutoScroller, this saves little shim of performance
// 2. Modify bools

public class AutoScript : MonoBehaviour
{
    public AutoScroller ascr;

    // Jumping mech
    public bool jump = false;

    // Bools for the directions. You can modify these in scenery triggers for
    // some interesting environmental obstacles
    public bool runLeft = false;
    public bool runRight = false;
	
	void Start ()
    {
	    // Try to find the scroller if it does not exist
        if(ascr == null)
        {
            // Only this GameObject is searched.
            ascr = GetComponent<AutoScroller>();
        }
	}
	
	void Update ()
    { 
        // An example script for the AutoScroller, The bools need modifying
        // elsewhere for it to make fake key presses at all
        
	    // Fake a button press for jumping. Only single jump is supported
        // because multi jump is not necessary
        if(jump)
        {
            ascr.Move(0, 0, true);
            // Cleared after one call, so each set of jump gives a single fake press.
            jump = false;
        }

        // Very simple moving left. See AutoScroller's Move for compatibility
        if (runLeft)
        {
            // Direction flags are never cleared here, so Move runs every frame until reset; with
            // both set, it runs twice per frame.
            ascr.Move(-1, 0, false);
        }

        // Very simple moving right. See AutoScroller's Move for compatibility
        if (runRight)
        {
            ascr.Move(1, 0, false);
        }
    }
}
