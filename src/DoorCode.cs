using UnityEngine;

public class DoorCode : MonoBehaviour
{
	/// <summary>
	/// Takes the item off the player and pins it to target every frame after that.
	/// </summary>
	public void AttachToTarget()
	{
		pickupScriptV2 component = base.GetComponent<pickupScriptV2>();
		component.onPlayer = false;
		component.isEnabled = false;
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
