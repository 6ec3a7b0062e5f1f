/*
 * Lowers the linked sprite by 1 unit when a Player-tagged collider enters and raises it by 1 on
 * exit, so each enter is undone by its matching exit.
 */
using UnityEngine;

public class BoulderPressure : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			this.sprite.position = new Vector3(this.sprite.position.x, this.sprite.position.y - 1f, this.sprite.position.z);
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			this.sprite.position = new Vector3(this.sprite.position.x, this.sprite.position.y + 1f, this.sprite.position.z);
		}
	}

	public Transform sprite;
}
