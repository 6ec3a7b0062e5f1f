/*
 * While isEnabled is set, switches this collider's material to bouncy whenever the linked player
 * falls faster than 7 units per second, and back to notBouncy otherwise. Start sets it non-bouncy
 * first. Two methods show or hide a sprite.
 */
using UnityEngine;

public class BounceVspeed : MonoBehaviour
{
	private void Start()
	{
		this.coll = base.GetComponent<BoxCollider2D>();
		this.coll.sharedMaterial = this.notBouncy;
	}

	private void Update()
	{
		if (this.isEnabled)
		{
			if (this.player.m_Rigidbody2D.velocity.y < -7f)
			{
				this.coll.sharedMaterial = this.bouncy;
			}
			else
			{
				this.coll.sharedMaterial = this.notBouncy;
			}
		}
	}

	public void turnOnSprite()
	{
		this.sprite.SetActive(true);
	}

	public void turnOffSprite()
	{
		this.sprite.SetActive(false);
	}

	public PlatformerCharacter2D player;

	public PhysicsMaterial2D notBouncy;

	public PhysicsMaterial2D bouncy;

	public bool isEnabled;

	private BoxCollider2D coll;

	public GameObject sprite;
}
