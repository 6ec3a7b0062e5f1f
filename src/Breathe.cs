/*
 * Sets the StandUp animator flag once, when the object starts.
 */
using UnityEngine;

public class Breathe : MonoBehaviour
{
	private void Start()
	{
		this.anim = base.gameObject.GetComponent<Animator>();
		this.anim.SetBool("StandUp", true);
	}

	private Animator anim;
}
