/*
 * Explodes the linked rock the first time the player enters; later entries do nothing.
 */
using UnityEngine;

public class ExplodeTrigger : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" && !this.isExploded)
		{
			this.myRock.Explode();
			this.isExploded = true;
		}
	}

	public ExplodeyRock myRock;

	private bool isExploded;
}
