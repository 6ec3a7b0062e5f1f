using UnityEngine;

/// <summary>
/// A snowball is picked up like pickupScriptV2 while canPickup and not inactive, thrown the way the
/// player faces when dropped, and spent on the first thing it touches, until BossSnowballs drops it
/// again.
/// </summary>
public class snowballScript : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
		this.sprite = base.GetComponent<SpriteRenderer>();
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			PlatformerCharacter2D character = other.GetComponent<PlatformerCharacter2D>();
			if (this.canPickup && !this.inactive && !character.hasPickup)
			{
				this.player = character;
				this.canPickup = false;
				this.onPlayer = true;
				pickupScriptV2.Carry(base.gameObject, this.rb, this.player, this.dropUI);
			}
		}
		else if (this.thrown)
		{
			// Spent: hidden, both colliders off and still, as BossSnowballs expects to find it.
			this.thrown = false;
			this.sprite.enabled = false;
			base.GetComponent<Collider2D>().enabled = false;
			base.GetComponentsInChildren<Collider2D>()[1].enabled = false;
			this.rb.isKinematic = true;
			this.rb.velocity = Vector2.zero;
			this.rb.angularVelocity = 0f;
		}
	}

	private void Update()
	{
		if (this.onPlayer)
		{
			if (this.player.currentPickup != base.gameObject)
			{
				this.onPlayer = false;
				this.thrown = true;
				this.rb.isKinematic = false;
				this.rb.velocity = new Vector2(this.player.m_FacingRight ? this.throwSpeed : -this.throwSpeed, 0f);
			}
			else
			{
				base.transform.position = this.player.transform.position + new Vector3(0f, 1f, 0f);
			}
		}
	}

	public bool thrown;

	public bool canPickup;

	public bool inactive;

	public Rigidbody2D rb;

	public SpriteRenderer sprite;

	public GameObject dropUI;

	public float throwSpeed = 10f;

	private bool onPlayer;

	private PlatformerCharacter2D player;
}
