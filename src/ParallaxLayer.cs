/*
 * Moves the layer's local x by minus delta times parallaxFactor, so delta -2 with factor 0.5 adds
 * 1.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParallaxLayer : MonoBehaviour
{
    public float parallaxFactor;

    public void Move(float delta )
    {
        Vector3 newPos = transform.localPosition;
        newPos.x -= delta * parallaxFactor;
        transform.localPosition = newPos;
    }
}
