using UnityEngine;

public class ReleaseRocks : MonoBehaviour
{
	/// <summary>
	/// Turns the rocks' physics on so that they fall.
	/// </summary>
	public void DropRocks()
	{
		foreach (Rigidbody2D rock in this.rocks)
		{
			rock.isKinematic = false;
		}
	}

	public Rigidbody2D[] rocks;
}
