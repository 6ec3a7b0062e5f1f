/*
 * Explodes the linked boulder the first time an object tagged DropBoulder enters; the hit flag
 * blocks any later explosion.
 */
using UnityEngine;

public class TriggerGemBoulder : MonoBehaviour
{
    public BoulderExplode bx;
    private bool hit = false;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(hit == false)
        {
            if (other.tag == "DropBoulder")
            {
                hit = true;
                bx.Explode();
            }
        }
    }
}
