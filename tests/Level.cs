using UnityEngine;
using Xunit;

// The scripts share the engine stand-in's static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests do in the host's place: make objects as a level does, send the physics messages
/// and play frames.
/// </summary>
public abstract class Level
{
	protected Level()
	{
		Engine.Clear();
	}

	protected static GameObject Make(string name, string tag = "Untagged")
	{
		return new GameObject(name) { tag = tag };
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		return Make(name, tag).AddComponent<T>();
	}

	protected static PlatformerCharacter2D Player()
	{
		GameObject player = Make("Player", "Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		return player.AddComponent<PlatformerCharacter2D>();
	}

	/// <summary>
	/// An enabled item with a body and a sprite, that shows dropUI when picked up.
	/// </summary>
	protected static pickupScriptV2 Item(string name, string tag, GameObject dropUI)
	{
		pickupScriptV2 pickup = Add<Rigidbody2D>(name, tag).gameObject.AddComponent<pickupScriptV2>();
		pickup.sprite = pickup.gameObject.AddComponent<SpriteRenderer>();
		pickup.dropUI = dropUI;
		pickup.isEnabled = true;
		return pickup;
	}

	protected static EndWall Wall(float xdistance, float ydistance)
	{
		EndWall wall = Add<EndWall>("Wall");
		wall.xdistance = xdistance;
		wall.ydistance = ydistance;
		wall.time = 1f;
		return wall;
	}

	/// <summary>
	/// Sends zone the trigger message about who's collider, as Unity's physics would.
	/// </summary>
	protected static void Touch(GameObject zone, GameObject who, string message = "OnTriggerEnter2D")
	{
		zone.SendMessage(message, who.GetComponent<Collider2D>() ?? who.AddComponent<BoxCollider2D>());
	}

	protected static void Touch(Component zone, Component who, string message = "OnTriggerEnter2D")
	{
		Touch(zone.gameObject, who.gameObject, message);
	}

	protected static void Run(float seconds)
	{
		for (float t = 0f; t < seconds - 0.001f; t += 0.02f)
		{
			Engine.Step(0.02f);
		}
	}
}
