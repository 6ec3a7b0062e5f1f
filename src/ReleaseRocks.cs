using UnityEngine;

public class ReleaseRocks : MonoBehaviour
{
	/// <summary>
	/// Turns the rocks' physics on so that they fall.
	/// </summary>
	public void DropRocks()
	{
		foreach (Rigidbody2D rigidbody2D in this.rocks)
		{
			rigidbody2D.isKinematic = false;
		}
	}

	public Rigidbody2D[] rocks;
}
