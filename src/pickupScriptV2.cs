using UnityEngine;

/// <summary>
/// An item that the player picks up by touching it while isEnabled and with free hands, carries
/// above its head, and lets go where it is once its Drop clears currentPickup.
/// </summary>
public class pickupScriptV2 : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player" && this.isEnabled && !this.onPlayer)
		{
			PlatformerCharacter2D component = other.GetComponent<PlatformerCharacter2D>();
			if (!component.hasPickup)
			{
				this.player = component;
				this.onPlayer = true;
				this.rb.isKinematic = true;
				this.rb.velocity = Vector2.zero;
				this.player.hasPickup = true;
				this.player.currentPickup = base.gameObject;
				this.dropUI.SetActive(true);
			}
		}
	}

	private void Update()
	{
		if (this.onPlayer)
		{
			if (this.player.currentPickup != base.gameObject)
			{
				this.onPlayer = false;
				this.rb.isKinematic = false;
			}
			else
			{
				base.transform.position = this.player.transform.position + new Vector3(0f, 1f, 0f);
			}
		}
	}

	public bool isEnabled;

	public bool onPlayer;

	public SpriteRenderer sprite;

	public GameObject dropUI;

	private PlatformerCharacter2D player;

	private Rigidbody2D rb;
}
