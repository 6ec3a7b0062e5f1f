using UnityEngine;

[ExecuteInEditMode]
public class ParallaxCamera : MonoBehaviour
{
    /// <summary>
    /// Receives the previous x minus the current x, so moving the camera right gives a negative
    /// value.
    /// </summary>
    public delegate void ParallaxCameraDelegate(float deltaMovement);
    public ParallaxCameraDelegate onCameraTranslate;
    private float oldPosition;

    // Start is called before the first frame update
    void Start()
    {
        oldPosition = transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x != oldPosition)
        {
            if (onCameraTranslate != null)
            {
                float delta = oldPosition - (transform.position.x);
                onCameraTranslate(delta);
            }
            // Updated only when x changed, so the next delta is measured from the last reported
            // position.
            oldPosition = transform.position.x;
        }
    }
}
