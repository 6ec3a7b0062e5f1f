/*
 * Drives a 2D body in one of two modes chosen by onPlayer: it either forwards input to a
 * PlatformerCharacter2D on the same object, or pushes its own Rigidbody2D and keeps Animator
 * parameters in step with that body's velocity. Start caches the components, so Move and
 * FixedUpdate depend on it having run first. In the non-player mode, Move turns the sprite to face
 * the input, applies force and clamps velocity. FixedUpdate then reports motion through Speed and
 * inAir.
 */
using UnityEngine;

public class AutoScroller : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
		this.anim = base.GetComponent<Animator>();
		if (this.onPlayer)
		{
			this.player = base.GetComponent<PlatformerCharacter2D>();
		}
	}

	private void FixedUpdate()
	{
		if (!this.onPlayer)
		{
			// Any nonzero horizontal speed counts as moving, so Speed is only ever set to 0 or 1.
			if (this.rb.velocity.x != 0f)
			{
				this.anim.SetFloat("Speed", 1f);
			}
			else
			{
				this.anim.SetFloat("Speed", 0f);
			}
			if (this.rb.velocity.y != 0f)
			{
				this.anim.SetBool("inAir", true);
			}
			else
			{
				this.anim.SetBool("inAir", false);
			}
		}
	}

	public void Move(float movex, float movey, bool jump)
	{
		if (this.onPlayer)
		{
			this.player.Move(movex, movey, jump);
		}
		else
		{
			if (movex > 0f && !this.m_FacingRight)
			{
				this.Flip();
			}
			else if (movex < 0f && this.m_FacingRight)
			{
				this.Flip();
			}
			// Force scales with input: input 1 with maxSpeedX 2 pushes 10 units, then velocity is
			// held to ±5 horizontally and to -30..20 vertically.
			this.rb.AddForce(new Vector2(movex * 5f * this.maxSpeedX, 0f));
			if (this.rb.velocity.x > 5f)
			{
				this.rb.velocity = new Vector2(5f, this.rb.velocity.y);
			}
			if (this.rb.velocity.x < -5f)
			{
				this.rb.velocity = new Vector2(-5f, this.rb.velocity.y);
			}
			if (this.rb.velocity.y < -30f)
			{
				this.rb.velocity = new Vector2(this.rb.velocity.x, -30f);
			}
			if (this.rb.velocity.y > 20f)
			{
				this.rb.velocity = new Vector2(this.rb.velocity.x, 20f);
			}
			// The same clamps run again after the jump force, so a jump still can't take vertical
			// speed past 20.
			if (jump)
			{
				this.anim.SetBool("inAir", true);
				this.rb.AddForce(new Vector2(0f, this.jumpHeight));
				if (this.rb.velocity.x > 5f)
				{
					this.rb.velocity = new Vector2(5f, this.rb.velocity.y);
				}
				if (this.rb.velocity.x < -5f)
				{
					this.rb.velocity = new Vector2(-5f, this.rb.velocity.y);
				}
				if (this.rb.velocity.y < -30f)
				{
					this.rb.velocity = new Vector2(this.rb.velocity.x, -30f);
				}
				if (this.rb.velocity.y > 20f)
				{
					this.rb.velocity = new Vector2(this.rb.velocity.x, 20f);
				}
			}
		}
	}

	private void Flip()
	{
		this.m_FacingRight = !this.m_FacingRight;
		Vector3 localScale = base.transform.localScale;
		localScale.x *= -1f;
		base.transform.localScale = localScale;
	}

	private Rigidbody2D rb;

	private Animator anim;

	public float maxSpeedX;

	public float jumpHeight;

	public bool onPlayer;

	private PlatformerCharacter2D player;

	public bool m_FacingRight = true;
}
