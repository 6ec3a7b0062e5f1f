/*
 * BoulderStart runs a 13-second countdown, after which the body is frozen: it becomes kinematic,
 * its motion is zeroed and its collider is turned off. Awake caches the Rigidbody2D the timer
 * needs.
 */
using System.Collections;
using UnityEngine;

public class BoulderTimer : MonoBehaviour
{
	private void Awake()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
	}

	public void BoulderStart()
	{
		base.StartCoroutine("Timer");
	}

	private IEnumerator Timer()
	{
		float timeleft = 13f;
		while (timeleft > 0f)
		{
			timeleft -= Time.deltaTime;
			yield return null;
		}
		if (timeleft <= 0f)
		{
			this.rb.isKinematic = true;
			this.rb.angularDrag = 100f;
			this.rb.angularVelocity = 0f;
			this.rb.velocity = new Vector2(0f, 0f);
			this.coll.enabled = false;
		}
		yield break;
	}

	private Rigidbody2D rb;

	public Collider2D coll;
}
