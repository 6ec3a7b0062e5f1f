using UnityEngine;

/// <summary>
/// One flag a pad, set by TriggerBoulder when its right gem lands.
/// </summary>
public class PressurePadTriggers : MonoBehaviour
{
	public bool[] pressurePads = new bool[3];
}
