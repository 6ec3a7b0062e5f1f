/*
 * Drops snowballs from a pool while isEnabled is set. Update sets that flag from BossHP health: it
 * turns off at or below disableAt, and turns on at or below enableAt while still above disableAt.
 * Each drop resets a random unthrown snowball's colliders, physics and rotation, then places it at
 * a random local x.
 */
using System;
using UnityEngine;

public class BossSnowballs : MonoBehaviour
{
	private void Start()
	{
		// The repeat starts after delay seconds and fires every 3 seconds whether or not isEnabled
		// is set; DropSnowball checks the flag itself.
		base.InvokeRepeating("DropSnowball", this.delay, 3f);
	}

	private void Update()
	{
		if (this.disableAt >= this.hp.health)
		{
			this.isEnabled = false;
		}
		if (this.enableAt >= this.hp.health && this.disableAt < this.hp.health)
		{
			this.isEnabled = true;
		}
	}

	private void DropSnowball()
	{
		if (!this.isEnabled || !Array.Exists(this.snowballs, s => s != null && !s.thrown))
		{
			return;
		}
		// Rolls 0 to 9; an index past the array, an empty slot or a thrown snowball makes it roll
		// again, so it drops only when some snowball is neither missing nor thrown.
		int index = UnityEngine.Random.Range(0, 10);
		if (index >= this.snowballs.Length)
		{
			this.DropSnowball();
			return;
		}
		snowballScript snowball = this.snowballs[index];
		if (snowball != null)
		{
			if (!snowball.thrown)
			{
				snowball.gameObject.GetComponent<Collider2D>().enabled = true;
				// Index 1 takes the second collider that GetComponentsInChildren finds on the
				// snowball or its children.
				snowball.gameObject.GetComponentsInChildren<Collider2D>()[1].enabled = true;
				snowball.canPickup = true;
				snowball.rb.velocity = Vector3.zero;
				snowball.sprite.enabled = true;
				snowball.rb.isKinematic = false;
				snowball.transform.eulerAngles = new Vector3(0f, 0f, 0f);
				snowball.rb.velocity = new Vector3(0f, 0f, 0f);
				snowball.rb.angularVelocity = 0f;
				// Random.Range with ints leaves out the maximum, so x is a whole number from -6 to
				// 5.
				snowball.transform.localPosition = new Vector3(UnityEngine.Random.Range(-6, 6), 0f, 0f);
			}
			else
			{
				this.DropSnowball();
			}
		}
		else
		{
			this.DropSnowball();
		}
	}

	public snowballScript[] snowballs;

	public BossHP hp;

	public int disableAt;

	public int enableAt;

	public int delay;

	public bool isEnabled;
}
