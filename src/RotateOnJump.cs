using UnityEngine;

public class RotateOnJump : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
	}

	/// <summary>
	/// Spins speed degrees a second about z while enabled, not at the end and in the air; otherwise
	/// stands upright.
	/// </summary>
	private void Update()
	{
		if (this.isEnabled && !this.atEnd && this.rb.velocity.y != 0f)
		{
			base.transform.eulerAngles = new Vector3(0f, 0f, base.transform.eulerAngles.z + this.speed * Time.deltaTime);
		}
		else
		{
			base.transform.eulerAngles = Vector3.zero;
		}
	}

	public bool isEnabled;

	public bool atEnd;

	public float speed;

	private Rigidbody2D rb;
}
