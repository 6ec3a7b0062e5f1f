using UnityEngine;

public class MoveScript : MonoBehaviour
{
	/// <summary>
	/// Moves speed units a second along x while isEnabled.
	/// </summary>
	private void Update()
	{
		if (this.isEnabled)
		{
			base.transform.position = base.transform.position + new Vector3(this.speed * Time.deltaTime, 0f, 0f);
		}
	}

	public bool isEnabled;

	public float speed;
}
