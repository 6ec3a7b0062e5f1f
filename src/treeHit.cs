/*
 * When a Rock-tagged object collides, this turns both of this object's colliders into triggers so
 * bodies pass through, then activates the world trigger's object.
 */
using UnityEngine;

public class treeHit : MonoBehaviour
{
    public BoxCollider2D worldTrigger;
    private void OnCollisionEnter2D(Collision2D other)
    {
        // Prints the tag of every collision, not only rocks.
        print(other.gameObject.tag);
        if (other.gameObject.tag == "Rock")
        {
            BoxCollider2D b = GetComponent<BoxCollider2D>();
            b.isTrigger = true;
            EdgeCollider2D e = GetComponent<EdgeCollider2D>();
            e.isTrigger = true;
            worldTrigger.gameObject.SetActive(true);
        }
    }
}
