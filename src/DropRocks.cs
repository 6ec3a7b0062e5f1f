/*
 * Tells the linked ReleaseRocks to drop its rocks when the player enters.
 */
using UnityEngine;

public class DropRocks : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			this.rocks.DropRocks();
		}
	}

	public ReleaseRocks rocks;
}
