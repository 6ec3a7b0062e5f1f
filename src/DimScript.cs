/*
 * Starts both sprites in color c1. When a Plank that isn't being carried touches the trigger,
 * switches them to c2, enables two colliders, arms the ExplodeScript on this object and hides the
 * plank.
 */
using UnityEngine;

public class DimScript : MonoBehaviour
{
	private void Start()
	{
		this.spr1.color = this.c1;
		this.spr2.color = this.c1;
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Plank" && other.gameObject.GetComponent<pickupScriptV2>() != null && !other.gameObject.GetComponent<pickupScriptV2>().onPlayer)
		{
			this.spr1.color = this.c2;
			this.spr2.color = this.c2;
			this.col1.enabled = true;
			this.col2.enabled = true;
			base.GetComponent<ExplodeScript>().Explode = true;
			other.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Repeats the color and collider change for a plank already inside, but doesn't arm the
	/// explosion or hide the plank.
	/// </summary>
	private void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "Plank" && other.gameObject.GetComponent<pickupScriptV2>() != null && !other.gameObject.GetComponent<pickupScriptV2>().onPlayer)
		{
			this.spr1.color = this.c2;
			this.spr2.color = this.c2;
			this.col1.enabled = true;
			this.col2.enabled = true;
		}
	}

	public SpriteRenderer spr1;

	public SpriteRenderer spr2;

	public Collider2D col1;

	public Collider2D col2;

	public Color c1;

	public Color c2;
}
