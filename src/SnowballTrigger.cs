/*
 * On the first Snowball-tagged trigger entry, moves the sprite one unit right in world x and makes
 * boulder non-kinematic so physics starts moving it; hit prevents any repeat.
 */
using UnityEngine;

public class SnowballTrigger : MonoBehaviour
{
    bool hit;
    public Rigidbody2D boulder;
    public Transform sprite;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (!hit)
        {
            if (other.tag == "Snowball")
            {
                sprite.position = new Vector3(sprite.position.x + 1, sprite.position.y, sprite.position.z);
                hit = true;
                boulder.isKinematic = false;
            }
        }
    }
}
