/*
 * AttachToTarget releases the object from the player and disables its pickup script; from then on
 * Update snaps it to target every frame.
 */
using UnityEngine;

public class DoorCode : MonoBehaviour
{
	public void AttachToTarget()
	{
		pickupScriptV2 pickup = base.GetComponent<pickupScriptV2>();
		pickup.onPlayer = false;
		pickup.isEnabled = false;
		this.attachtotar = true;
	}

	public void Update()
	{
		if (this.attachtotar)
		{
			base.gameObject.transform.position = this.target.position;
		}
	}

	public int index;

	public Transform target;

	private bool attachtotar;
}
