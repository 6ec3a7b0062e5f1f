/*
 * Takes 5 health from the linked BossHP when a Snowball-tagged collider enters, then ignores
 * snowballs for one second until Wait clears immune.
 */
using System.Collections;
using UnityEngine;

public class Boss : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Snowball" && !this.immune)
		{
			this.hp.health -= 5f;
			this.immune = true;
			base.StartCoroutine("Wait");
		}
	}

	private IEnumerator Wait()
	{
		float waittime = 1f;
		float currenttime = 0f;
		while (currenttime < waittime)
		{
			currenttime += Time.deltaTime;
			yield return null;
		}
		if (currenttime >= waittime)
		{
			this.immune = false;
		}
		yield break;
	}

	public BossHP hp;

	private bool immune;
}
