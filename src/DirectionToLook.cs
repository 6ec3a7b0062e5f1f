/*
 * Any collider entering, of any tag, sets the animator to look left or right by directionLeft; on
 * exit only that one flag is cleared.
 */
using UnityEngine;

public class DirectionToLook : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		this.anim.SetBool("LookLeft", this.directionLeft);
		this.anim.SetBool("LookRight", !this.directionLeft);
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (this.directionLeft)
		{
			this.anim.SetBool("LookLeft", false);
		}
		else
		{
			this.anim.SetBool("LookRight", false);
		}
	}

	public Animator anim;

	public bool directionLeft;
}
