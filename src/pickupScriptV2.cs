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
			PlatformerCharacter2D character = other.GetComponent<PlatformerCharacter2D>();
			if (!character.hasPickup)
			{
				this.player = character;
				this.onPlayer = true;
				pickupScriptV2.Carry(base.gameObject, this.rb, this.player, this.dropUI);
			}
		}
	}

	/// <summary>
	/// Puts item in the player's hands, held still on a kinematic body, and shows the Drop button.
	/// snowballScript is carried the same way.
	/// </summary>
	public static void Carry(GameObject item, Rigidbody2D body, PlatformerCharacter2D player, GameObject dropUI)
	{
		body.isKinematic = true;
		body.velocity = Vector2.zero;
		player.hasPickup = true;
		player.currentPickup = item;
		dropUI.SetActive(true);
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
