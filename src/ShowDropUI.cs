/*
 * Finds the PlatformerCharacter2D on the Player-tagged object at Start, then each frame activates
 * its own GameObject while the player holds a pickup and deactivates it otherwise.
 */
using UnityEngine;

public class ShowDropUI : MonoBehaviour
{
    private PlatformerCharacter2D player;
    private bool showing;

    void Start()
    {
       player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlatformerCharacter2D>();
        Debug.Log(player);
        showing = false;
    }
    void Update()
    {
        if(player != null)
        {
            if(player.currentPickup != null)
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
