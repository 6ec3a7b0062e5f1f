/*
 * A lever that opens the linked wall once, when the player stands in its trigger while falling,
 * and then tilts its sprite by -45 degrees.
 */
using UnityEngine;

public class SwitchLever : MonoBehaviour
{
    public GameObject sprite;
    public bool switched;
    public Quaternion rotation;
    public EndWall ew;
    private void OnTriggerStay2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // A y velocity below -1 means moving downward. The switched flag makes this fire only
            // once.
            if(other.gameObject.GetComponent<PlatformerCharacter2D>().m_Rigidbody2D.velocity.y < -1f && switched == false)
            {
                ew.OpenWall();
                switched = true;
                sprite.transform.rotation = Quaternion.Euler(0, 0, -45);
            }
        }
    }

}
