using UnityEngine;

/// <summary>
/// Empty; it may serve only as a marker component.
/// </summary>
public class Slippery : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
