/*
 * Takes each entering Fruit from the player, hides it and counts it; the wall opens when the count
 * equals required.
 */
using UnityEngine;

public class DropScript : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Fruit")
		{
			pickupScriptV2 fruit = other.gameObject.GetComponentInParent<pickupScriptV2>();
			fruit.onPlayer = false;
			fruit.isEnabled = false;
			fruit.sprite.enabled = false;
			this.player.currentPickup = null;
			this.player.hasPickup = false;
			this.counter++;
			if (this.counter == this.required)
			{
				this.endwall.OpenWall();
			}
		}
	}

	public EndWall endwall;

	public PlatformerCharacter2D player;

	public int required;

	/// <summary>
	/// Counting starts at 1, so with required 3 the wall opens on the second fruit.
	/// </summary>
	public int counter = 1;
}
