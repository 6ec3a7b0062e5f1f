/*
 * Disables every listed area effector at start and turns them all on when the player enters.
 */
using UnityEngine;

public class EnableBoostUp : MonoBehaviour
{
	private void Start()
	{
		foreach (AreaEffector2D boost in this.boosts)
		{
			boost.enabled = false;
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			foreach (AreaEffector2D boost in this.boosts)
			{
				boost.enabled = true;
			}
		}
	}

	public AreaEffector2D[] boosts;
}
