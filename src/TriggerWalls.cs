/*
 * Calls OpenWall on every wall in the array when a Rock-tagged object arrives in the trigger, and
 * again after it leaves, with a five-second cooldown between switches. The trigger callbacks only
 * set the opened flag. Update compares opened with isOpen and acts only while cooldown is clear,
 * so a rock removed during the cooldown is handled once Wait clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerWalls : MonoBehaviour
{
    public EndWall[] walls;
    bool canMove = true;
    float time = 2f;
    bool entered;
    bool ontrigger;
    bool dontclose;
    public bool opened;
    private bool cooldown;
    private bool isOpen;

    public void OpenWalls()
    {
        foreach (EndWall wall in walls)
        {
            wall.OpenWall();
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Rock")
        {
            opened = true;
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Rock")
        {
            opened = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Rock")
        {
            opened = false;
        }
    }
    void Update()
    {
        // A rock is present but the walls have not been switched for it yet.
        if(opened == true && cooldown == false && isOpen == false)
        {
            OpenWalls();
            isOpen = true;
            cooldown = true;
            StartCoroutine("Wait");
        }
        // The rock has gone but the walls are still in the state set for it.
        if(opened == false && cooldown == false && isOpen == true)
        {
            OpenWalls();
            cooldown = true;
            isOpen = false;
            StartCoroutine("Wait");
        }
    }
    /// <summary>
    /// Adds Time.deltaTime each frame until 5 seconds have passed, then allows the next switch.
    /// </summary>
    private IEnumerator Wait()
    {
        float starttime = 5f;
        float currtime = 0f;
        while(currtime < starttime)
        {
            currtime += Time.deltaTime;
            yield return null;
        }
        if(currtime >= starttime)
        {
            cooldown = false;
        }
    }


}
