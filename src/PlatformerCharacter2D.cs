using UnityEngine;

/// <summary>
/// The player's body: runs, turns and jumps as Move says, and holds the item it carries.
/// </summary>
public class PlatformerCharacter2D : MonoBehaviour
{
	private void Awake()
	{
		this.m_Rigidbody2D = base.GetComponent<Rigidbody2D>();
		this.m_Anim = base.GetComponent<Animator>();
	}

	/// <summary>
	/// Grounded means no vertical velocity. movey moves nothing, as in AutoScroller.
	/// </summary>
	public void Move(float movex, float movey, bool jump)
	{
		bool grounded = this.m_Rigidbody2D.velocity.y == 0f;
		if (grounded || this.AirControl)
		{
			this.m_Rigidbody2D.velocity = new Vector2(movex * this.m_MaxSpeed, this.m_Rigidbody2D.velocity.y);
			this.m_Anim.SetFloat("Speed", Mathf.Abs(movex));
			if (!this.noFlip && ((movex > 0f && !this.m_FacingRight) || (movex < 0f && this.m_FacingRight)))
			{
				this.Flip();
			}
		}
		if (grounded && jump)
		{
			this.m_Rigidbody2D.AddForce(new Vector2(0f, this.m_JumpForce));
		}
	}

	/// <summary>
	/// The on-screen Drop button's action: the carried item sees that it is no longer current and
	/// lets go.
	/// </summary>
	public void Drop()
	{
		this.hasPickup = false;
		this.currentPickup = null;
	}

	private void Flip()
	{
		this.m_FacingRight = !this.m_FacingRight;
		Vector3 localScale = base.transform.localScale;
		localScale.x *= -1f;
		base.transform.localScale = localScale;
	}

	public Rigidbody2D m_Rigidbody2D;

	private Animator m_Anim;

	public float m_MaxSpeed = 10f;

	public float m_JumpForce = 400f;

	public bool m_FacingRight = true;

	public bool AirControl = true;

	public bool noFlip;

	public bool onPenguin;

	public bool hasPickup;

	public GameObject currentPickup;
}
