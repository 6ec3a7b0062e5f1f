/*
 * Shifts each ParallaxLayer child horizontally whenever a ParallaxCamera reports that it moved.
 * Start finds the camera, subscribes Move to its onCameraTranslate, and collects the layers. Each
 * camera delta is then passed to every collected layer. OnDestroy removes the subscription so the
 * camera stops calling into this object once it is gone.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class ParallaxBackground : MonoBehaviour
{
    public ParallaxCamera parallaxCamera;
    List<ParallaxLayer> parallaxLayers = new List<ParallaxLayer>();

    // Start is called before the first frame update
    void Start()
    {
        // With no camera assigned, the camera falls back to the main camera's ParallaxCamera; if
        // that also lacks one, no subscription happens and layers never move.
        if (parallaxCamera == null)
        {
            parallaxCamera = Camera.main.GetComponent<ParallaxCamera>();
        }
        if (parallaxCamera != null)
        {
            parallaxCamera.onCameraTranslate += Move;
        }

        SetLayers();
    }

    void OnDestroy()
    {
        if (parallaxCamera != null)
        {
            parallaxCamera.onCameraTranslate -= Move;
        }
    }

    void SetLayers()
    {
        // Clearing first means a repeated call rebuilds the list instead of adding each layer
        // twice.
        parallaxLayers.Clear();
        // Only direct children are scanned, and only once from Start, so layers added later are
        // not moved.
        for (int i = 0; i < transform.childCount; i++)
        {
            ParallaxLayer layer = transform.GetChild(i).GetComponent<ParallaxLayer>();
            if (layer != null)
            {
                // Renames each layer by its child index, for example the third child becomes
                // "Layer-2".
                layer.name = "Layer-" + i;
                parallaxLayers.Add(layer);
            }
        }
    }

void Move(float delta)
    {
      foreach(ParallaxLayer layer in parallaxLayers)
        {
            layer.Move(delta);
        }
    }
}
