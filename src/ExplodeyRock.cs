/*
 * Holds a rock in place until run gives it speed along x. Explode plays the particles found on it
 * or its children, hides the sprite and stops the body. Reset puts it back at the position saved
 * in Start, kinematic, with canStart set again.
 */
using UnityEngine;

/// <summary>
/// A rock that rolls when run, bursts on Explode and goes back to its start on Reset.
/// </summary>
public class ExplodeyRock : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
		this.sprite = base.GetComponent<SpriteRenderer>();
		this.em = base.GetComponentInChildren<ParticleSystem>();
		// Recorded in Start, so Reset returns the rock to where it stood when play began.
		this.startPosition = base.transform.position;
	}

	public void run()
	{
		this.canStart = false;
		this.rb.isKinematic = false;
		// A negative speed rolls the rock to the left.
		this.rb.velocity = new Vector2(this.speed, 0f);
	}

	public void Explode()
	{
		this.em.Play();
		this.sprite.enabled = false;
		this.rb.isKinematic = true;
		this.rb.velocity = Vector2.zero;
	}

	public void Reset()
	{
		base.transform.position = this.startPosition;
		this.sprite.enabled = true;
		this.rb.isKinematic = true;
		this.rb.velocity = Vector2.zero;
		this.canStart = true;
	}

	public bool canStart = true;

	public float speed;

	private Rigidbody2D rb;

	private SpriteRenderer sprite;

	private ParticleSystem em;

	private Vector3 startPosition;
}
