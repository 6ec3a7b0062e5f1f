/*
 * Runs a trigger with three roles chosen by public flags. With Explode set, an entering
 * ExplodeyRock is exploded, five linked rock pickups are activated, and Wait resets the rock two
 * seconds later. With Reset set, an entering ExplodeyRock is reset at once. With Start set, the
 * player entering starts the linked rock if it reports canStart.
 */
using System.Collections;
using UnityEngine;

public class ExplodeScript : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.GetComponent<ExplodeyRock>() != null)
		{
			if (this.Explode)
			{
				other.gameObject.GetComponent<ExplodeyRock>().Explode();
				// The rock is stored for Wait, and a later rock overwrites it, so each running
				// Wait resets whichever rock was stored last.
				this.hit = other.gameObject.GetComponent<ExplodeyRock>();
				// If r1 is set, all five are expected to be assigned; leaving r1 empty skips the
				// whole block.
				if (this.r1 != null)
				{
					this.r1.isEnabled = true;
					this.r2.isEnabled = true;
					this.r3.isEnabled = true;
					this.r4.isEnabled = true;
					this.r5.isEnabled = true;
					this.r1.sprite.enabled = true;
					this.r2.sprite.enabled = true;
					this.r3.sprite.enabled = true;
					this.r4.sprite.enabled = true;
					this.r5.sprite.enabled = true;
					this.r1.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
					this.r2.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
					this.r3.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
					this.r4.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
					this.r5.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
					// Index 1 picks the second BoxCollider2D found on each rock or its children.
					this.r1.gameObject.GetComponentsInChildren<BoxCollider2D>()[1].enabled = true;
					this.r2.gameObject.GetComponentsInChildren<BoxCollider2D>()[1].enabled = true;
					this.r3.gameObject.GetComponentsInChildren<BoxCollider2D>()[1].enabled = true;
					this.r4.gameObject.GetComponentsInChildren<BoxCollider2D>()[1].enabled = true;
					this.r5.gameObject.GetComponentsInChildren<BoxCollider2D>()[1].enabled = true;
				}
				base.StartCoroutine("Wait");
			}
			// Explode and Reset may both be set; the explode branch runs first, then the immediate
			// reset.
			if (this.Reset)
			{
				other.GetComponent<ExplodeyRock>().Reset();
			}
		}
		if (other.tag == "Player" && this.Start && this.rock.canStart)
		{
			this.rock.run();
		}
	}

	private IEnumerator Wait()
	{
		float time = 2f;
		float currenttime = 0f;
		while (currenttime < time)
		{
			currenttime += Time.deltaTime;
			yield return null;
		}
		if (currenttime >= time)
		{
			this.hit.Reset();
		}
		yield break;
	}

	public bool Explode;

	public bool Reset;

	public bool Start;

	public ExplodeyRock rock;

	private ExplodeyRock hit;

	public pickupScriptV2 r1;

	public pickupScriptV2 r2;

	public pickupScriptV2 r3;

	public pickupScriptV2 r4;

	public pickupScriptV2 r5;
}
