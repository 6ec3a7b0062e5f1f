/*
 * Explode plays the particles, hides the boulder sprite and frees the gem: it gives the gem
 * physics, shows it, and enables its pickup script and ground collider.
 */
using UnityEngine;

public class BoulderExplode : MonoBehaviour
{
	public void Explode()
	{
		Debug.Log("Triggered");
		this.em.Play();
		this.sprite.enabled = false;
		this.gemRB.isKinematic = false;
		this.gemSpr.enabled = true;
		this.script.isEnabled = true;
		this.groundColliderGem.enabled = true;
	}

	public ParticleSystem em;

	public SpriteRenderer sprite;

	public SpriteRenderer gemSpr;

	public Rigidbody2D gemRB;

	public pickupScriptV2 script;

	public Collider2D groundColliderGem;
}
