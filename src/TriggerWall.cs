/*
 * Opens the linked wall each time the player enters this trigger.
 */
using UnityEngine;

public class TriggerWall : MonoBehaviour
{
    public EndWall wall;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            wall.OpenWall();
        }
    }
}
