/*
 * Opens the wall once, when a Rock-tagged object enters that has a pickupScriptV2 and is not on
 * the player.
 */
using UnityEngine;

public class TutorialRockHit : MonoBehaviour
{
    public EndWall wall;
    private bool triggered;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Rock")
        {
            // Rocks without the pickup component are skipped instead of causing a null reference
            // on the next check.
            if(other.gameObject.GetComponent<pickupScriptV2>() != null)
            {
                if(other.gameObject.GetComponent<pickupScriptV2>().onPlayer == false)
                {
                    if(triggered == false)
                    { wall.OpenWall();
                        triggered = true;
                    }
                }
            }
        }
    }
}
