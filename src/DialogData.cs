using UnityEngine;

/// <summary>
/// Holds only a read flag and a delay; both methods are empty.
/// </summary>
public class DialogData : MonoBehaviour
{
    public bool isRead;
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
