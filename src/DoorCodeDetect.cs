/*
 * Attaches each entering Gem to its slot, clears it from the player's hands and counts it; when
 * the count reaches gemsRequired, the EndWall on this object opens.
 */
using UnityEngine;

public class DoorCodeDetect : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Gem")
		{
			DoorCode doorCode = other.gameObject.GetComponentInParent<DoorCode>();
			doorCode.AttachToTarget();
			this.gemCounter++;
			this.player.hasPickup = false;
			this.player.currentPickup = null;
			this.dropUI.SetActive(false);
			if (this.gemCounter == this.gemsRequired)
			{
				base.gameObject.GetComponent<EndWall>().OpenWall();
			}
		}
	}

	private int gemCounter;

	public PlatformerCharacter2D player;

	public GameObject dropUI;

	public int gemsRequired = 2;
}
