using UnityEngine;

/// <summary>
/// This component has no behaviour, since Start and Update are empty.
/// </summary>
public class SwitchWall : MonoBehaviour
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
