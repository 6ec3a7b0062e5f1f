/*
 * On the first collider of any tag to enter, waits two seconds, then disables the wall collider,
 * hides the iglo collider and turns off collisions between layers 11 and 14 across the whole game.
 */
using System.Collections;
using UnityEngine;

public class bucketHit : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (!this.collided)
		{
			this.collided = true;
			base.StartCoroutine("IgloCollider");
		}
	}

	private IEnumerator IgloCollider()
	{
		float timeleft = 2f;
		while (timeleft > 0f)
		{
			timeleft -= Time.deltaTime;
			yield return null;
		}
		if (timeleft <= 0f)
		{
			this.wall.enabled = false;
			this.igloCollider.SetActive(false);
			Physics2D.IgnoreLayerCollision(11, 14, true);
		}
		yield break;
	}

	public Collider2D wall;

	public GameObject igloCollider;

	private bool collided;
}
