/*
 * Opens the linked wall the first time the player enters; the opened flag makes later entries do
 * nothing.
 */
using UnityEngine;

public class TutDropWall : MonoBehaviour
{
    public EndWall wall;
    private bool opened;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && opened == false)
        {
            wall.OpenWall();
            opened = true;
        }
    }
}
