/*
 * When the player enters, this freezes their control by disabling air control and the input
 * component. It zeroes horizontal speed and makes the image fully transparent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;

public class StopScript : MonoBehaviour
{
    public PlatformerCharacter2D player;   
    public Platformer2DUserControl control;
    public Image img;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            player.AirControl = false;
            
            // Vertical velocity is kept, so the player still falls.
            player.m_Rigidbody2D.velocity = new Vector3(0, player.m_Rigidbody2D.velocity.y,0);
            control.isEnabled = false;
            img.color = new Color(0, 0, 0, 0);
        }
    }
}
