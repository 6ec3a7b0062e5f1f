/*
 * Holds boss health, and Update polls it each frame to drive the fight's stages. Above 50 the boss
 * stays hidden and the foot is shown. At 50 or below the boss appears, and a one-time coroutine
 * slides it 20 units left over 8 seconds while lifting the foot, then hides the foot. At 0 or
 * below a one-time block plays particles, hides the boss, disables the movement script and area,
 * swaps the player's animator controller and marks the sub-quest complete.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BossHP : MonoBehaviour
{
	private void Update()
	{
		if (this.health <= 50f && !this.done)
		{
			this.boss.SetActive(true);
			base.StartCoroutine("Wait");
			this.done = true;
		}
		if (this.health > 50f)
		{
			this.boss.SetActive(false);
			this.foot.SetActive(true);
		}
		if (this.health <= 0f && !this.doOnce)
		{
			this.boss.GetComponentInChildren<Animator>().SetBool("Dead", true);
			this.boss.SetActive(false);
			this.em.Play();
			this.doOnce = true;
			this.movescr.isEnabled = false;
			this.area.SetActive(false);
			this.anim.runtimeAnimatorController = this.controller;
			this.anim.SetBool("onHorse", true);
			this.player.noFlip = false;
			this.sprren.flipX = true;
			this.quack.SetActive(true);
			this.subQuestText.text = "- Completed!";
		}
	}

	private IEnumerator Wait()
	{
		float starttime = 8f;
		float currtime = 0f;
		float xstart = this.boss.transform.localPosition.x;
		float xcoord = -20f;
		while (currtime < starttime)
		{
			currtime += Time.deltaTime;
			// x runs from xstart to xstart - 20 as currtime goes from 0 to 8; y is read again each
			// frame.
			this.boss.transform.position = new Vector3(xstart + xcoord * (currtime / starttime), this.boss.transform.localPosition.y, 0f);
			// Each frame adds 5 × the elapsed fraction to the foot's current y, so the rise adds
			// up across frames instead of ending at a fixed 5.
			this.foot.transform.position = new Vector3(this.foot.transform.position.x, this.foot.transform.position.y + 5f * (currtime / starttime), 0f);
			yield return null;
		}
		if (currtime >= starttime)
		{
			this.foot.SetActive(false);
		}
		yield break;
	}

	public float health;

	public GameObject foot;

	public GameObject boss;

	public ParticleSystem em;

	private bool done;

	private bool doOnce;

	public MoveScript movescr;

	public GameObject area;

	public Animator anim;

	public RuntimeAnimatorController controller;

	public PlatformerCharacter2D player;

	public SpriteRenderer sprren;

	public GameObject quack;

	public Text subQuestText;
}
