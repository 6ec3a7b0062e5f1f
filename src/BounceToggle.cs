/*
 * Holds empty Start and Update methods, so the component has no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class BounceToggle : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
