/*
 * Covers carrying items and handing them over. pickupScriptV2 items are taken by a touch from the
 * player and let go with Drop. Several scripts receive a delivered item: a basket, a door with gem
 * sockets, a snow pile, a snowball switch, a boulder chain and a bouncy platform. Level.Item makes
 * enabled items with a body, sprite and drop button, and Snowball builds a kinematic ball with a
 * child hitbox. Touches are sent in the order a player would cause them, and the tests assert
 * where items end up and which flags change.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Level
{
	[Fact]
	public void TheFreePlayerCarriesOneItemAndDropLeavesItWhereItIs()
	{
		PlatformerCharacter2D player = Player();
		GameObject dropUI = Add<ShowDropUI>("DropButton").gameObject;
		pickupScriptV2 rock = Item("Rock", "Rock", dropUI);
		pickupScriptV2 second = Item("Rock2", "Rock", dropUI);
		pickupScriptV2 unready = Item("Rock3", "Rock", dropUI);
		unready.isEnabled = false;
		Engine.Step(0.02f);
		Assert.False(dropUI.activeSelf);

		// Only an enabled item can be taken, and while one item is held the next is left, so of
		// three touches only rock is carried.
		Touch(unready, player);
		Touch(rock, player);
		Touch(second, player);
		player.transform.position = new Vector3(3f, 0f, 0f);
		Engine.Step(0.02f);
		Assert.False(unready.onPlayer);
		Assert.True(rock.onPlayer);
		Assert.False(second.onPlayer);
		Assert.True(dropUI.activeSelf);
		// A carried item follows the player, here to x 3 after one step.
		Assert.Equal(3f, rock.transform.position.x);

		// Drop leaves the item where it is, at x 3 while the player moves on to 6. It also makes
		// the body non-kinematic and hides the drop button.
		player.Drop();
		player.transform.position = new Vector3(6f, 0f, 0f);
		Run(0.04f);
		Assert.False(rock.onPlayer);
		Assert.False(rock.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(3f, rock.transform.position.x);
		Assert.False(dropUI.activeSelf);
	}

	[Fact]
	public void DeliveredFruitIsTakenAndHiddenAndTheWallOpensAtTheCount()
	{
		PlatformerCharacter2D player = Player();
		DropScript basket = Add<DropScript>("Basket");
		basket.player = player;
		basket.endwall = Wall(0f, 2f);
		basket.required = 3;
		pickupScriptV2 apple = Item("Apple", "Fruit", Make("DropButton"));
		// Both fruits share one drop button.
		pickupScriptV2 pear = Item("Pear", "Fruit", apple.dropUI);
		Engine.Step(0.02f);

		// A delivered fruit is hidden and the player's hands are freed within about 1 s. One fruit
		// leaves the wall shut.
		Touch(apple, player);
		Touch(basket, apple);
		Run(1.1f);
		Assert.False(apple.sprite.enabled);
		Assert.Null(player.currentPickup);
		Assert.Equal(0f, basket.endwall.transform.position.y);
		Touch(pear, player);
		Touch(basket, pear);
		Run(1.1f);
		Assert.Equal(2f, basket.endwall.transform.position.y, 0.1f);
	}

	[Fact]
	public void GemsDockOnTheirTargetsFreeTheHandsAndOpenTheDoorAtTheCount()
	{
		PlatformerCharacter2D player = Player();
		EndWall door = Wall(0f, 3f);
		DoorCodeDetect detect = door.gameObject.AddComponent<DoorCodeDetect>();
		detect.player = player;
		detect.dropUI = Make("DropButton");
		pickupScriptV2[] gems = new pickupScriptV2[2];
		for (int i = 0; i < 2; i++)
		{
			gems[i] = Item("Gem" + i, "Gem", detect.dropUI);
			DoorCode code = gems[i].gameObject.AddComponent<DoorCode>();
			code.target = Make("Socket" + i).transform;
			// Each gem has its own socket, at x 5 and x 6, height 4.
			code.target.position = new Vector3(5f + i, 4f, 0f);
		}
		Engine.Step(0.02f);

		Touch(gems[0], player);
		Touch(door, gems[0]);
		// The player walks away after delivering, yet the gem must sit exactly on its socket, with
		// the hands free and the button hidden.
		player.transform.position = new Vector3(-2f, 0f, 0f);
		Run(1.1f);
		Assert.Equal(new Vector3(5f, 4f, 0f), gems[0].transform.position);
		Assert.False(player.hasPickup);
		Assert.False(detect.dropUI.activeSelf);
		Assert.Equal(0f, door.transform.position.y);
		// The second gem opens the door to y 3.
		Touch(gems[1], player);
		Touch(door, gems[1]);
		Run(1.1f);
		Assert.Equal(3f, door.transform.position.y, 0.1f);
	}

	/// <summary>
	/// Builds a snowball: a Snowball-tagged collider, a kinematic body, a sprite and a child hitbox
	/// collider, with its own drop button.
	/// </summary>
	private static snowballScript Snowball()
	{
		GameObject ball = Add<BoxCollider2D>("Snowball", "Snowball").gameObject;
		ball.AddComponent<Rigidbody2D>().isKinematic = true;
		ball.AddComponent<SpriteRenderer>();
		Add<BoxCollider2D>("Hitbox").transform.SetParent(ball.transform);
		snowballScript snowball = ball.AddComponent<snowballScript>();
		snowball.dropUI = Make("DropButton");
		return snowball;
	}

	[Fact]
	public void ARockBurstsThePileOnceAndASnowballDropsTheBoulderOnce()
	{
		SnowballHit pile = Add<SpriteRenderer>("SnowPile").gameObject.AddComponent<SnowballHit>();
		pile.gameObject.AddComponent<BoxCollider2D>();
		Add<ParticleSystem>("Burst").transform.SetParent(pile.transform);
		snowballScript ball = Snowball();
		ball.inactive = true;
		pile.snowballs = new[] { ball };
		pickupScriptV2 rock = Item("Rock", "Rock", ball.dropUI);
		Engine.Step(0.02f);

		// A rock still held must not burst the pile.
		rock.onPlayer = true;
		Touch(pile, rock);
		Assert.True(pile.sprite.enabled);
		rock.onPlayer = false;
		// A loose rock bursts the pile on its first touch, and the second touch changes nothing.
		// The burst hides the sprite, plays the particles and frees the snowball with an upward
		// velocity of 0.4.
		Touch(pile, rock);
		Touch(pile, rock);
		Assert.False(pile.sprite.enabled);
		Assert.True(pile.emitter.isPlaying);
		Assert.False(ball.rb.isKinematic);
		Assert.False(ball.inactive);
		Assert.Equal(0.4f, ball.rb.velocity.y, 0.001f);
		// Spin given to the ball is expected to be gone after about 1 s.
		ball.rb.angularVelocity = 90f;
		Run(1.1f);
		Assert.Equal(0f, ball.rb.angularVelocity);

		SnowballTrigger trigger = Add<SnowballTrigger>("Switch");
		trigger.boulder = Add<Rigidbody2D>("Boulder");
		trigger.boulder.isKinematic = true;
		trigger.sprite = Make("SwitchSprite").transform;
		// The first snowball touch drops the boulder; after two touches the switch sprite sits at
		// x 1.
		Touch(trigger, ball);
		Assert.False(trigger.boulder.isKinematic);
		Touch(trigger, ball);
		Assert.Equal(1f, trigger.sprite.position.x);
	}

	[Fact]
	public void ASnowballIsTakenOnlyWhenReadyThrownTheWayThePlayerFacesAndSpentOnItsFirstTouch()
	{
		PlatformerCharacter2D player = Player();
		snowballScript ball = Snowball();
		GameObject wall = Make("Wall");
		Engine.Step(0.02f);

		// A fresh ball cannot be taken, and even with canPickup set, inactive still blocks it.
		Touch(ball, player);
		ball.canPickup = true;
		ball.inactive = true;
		Touch(ball, player);
		Assert.False(player.hasPickup);
		ball.inactive = false;
		// A ball never thrown stays visible when it touches a wall.
		Touch(ball.gameObject, wall);
		Assert.True(ball.sprite.enabled);

		// Taking the ball clears canPickup.
		Touch(ball, player);
		Assert.False(ball.canPickup);
		// Moving left turns the player, so Drop throws the ball at -throwSpeed.
		player.Move(-1f, 0f, false);
		player.Drop();
		Engine.Step(0.02f);
		Assert.Equal(-ball.throwSpeed, ball.rb.velocity.x);
		// Touching the player in flight does not spend the ball; the first other touch does.
		// thrown clears, the sprite and every collider go off, and the body turns kinematic and
		// still.
		Touch(ball, player);
		Assert.True(ball.thrown);
		Touch(ball.gameObject, wall);
		Assert.False(ball.thrown);
		Assert.False(ball.sprite.enabled);
		Assert.All(ball.GetComponentsInChildren<Collider2D>(), c => Assert.False(c.enabled));
		Assert.True(ball.rb.isKinematic);
		Assert.Equal(Vector2.zero, ball.rb.velocity);
	}

	[Fact]
	public void ThePlayerDropsTheBoulderThatFreezesLaterBurstsTheGemRockOnceAndSinksThePad()
	{
		PlatformerCharacter2D player = Player();
		Rigidbody2D body = Add<Rigidbody2D>("Boulder", "DropBoulder");
		// The boulder is tagged DropBoulder and held kinematic until the drop zone releases it.
		body.isKinematic = true;
		BoulderTimer timer = body.gameObject.AddComponent<BoulderTimer>();
		timer.coll = body.gameObject.AddComponent<BoxCollider2D>();
		TriggerDrop drop = Add<TriggerDrop>("DropZone");
		drop.rb = body;
		drop.bt = timer;
		BoulderExplode burst = Add<BoulderExplode>("GemRock");
		burst.em = burst.gameObject.AddComponent<ParticleSystem>();
		burst.sprite = burst.gameObject.AddComponent<SpriteRenderer>();
		pickupScriptV2 gem = Item("Gem", "Gem", Make("DropButton"));
		gem.isEnabled = false;
		burst.script = gem;
		burst.gemRB = gem.GetComponent<Rigidbody2D>();
		burst.gemSpr = gem.sprite;
		burst.groundColliderGem = gem.gameObject.AddComponent<BoxCollider2D>();
		TriggerGemBoulder gemZone = Add<TriggerGemBoulder>("GemZone");
		gemZone.bx = burst;
		BoulderPressure pad = Add<BoulderPressure>("Pad");
		pad.sprite = Make("PadSprite").transform;
		Engine.Step(0.02f);

		Touch(drop, player);
		body.velocity = new Vector2(1f, -5f);
		// Once released, it must stay dynamic through 12.8 s and be frozen by 13.2 s: kinematic,
		// still and with its collider off.
		Run(12.8f);
		Assert.False(body.isKinematic);
		Run(0.4f);
		Assert.True(body.isKinematic);
		Assert.Equal(Vector2.zero, body.velocity);
		Assert.False(timer.coll.enabled);

		// The boulder in the gem zone bursts the gem rock, hiding its sprite.
		Touch(gemZone, body);
		Assert.False(burst.sprite.enabled);
		// After the burst the gem can be taken, so the player now carries it.
		Touch(gem, player);
		Assert.True(gem.onPlayer);
		burst.sprite.enabled = true;
		// A second boulder touch does not burst again, so the re-shown sprite stays on.
		Touch(gemZone, body);
		Assert.True(burst.sprite.enabled);

		// The pad sinks to -1 while the player is on it and rises to 0 on exit.
		Touch(pad, player);
		Assert.Equal(-1f, pad.sprite.position.y);
		Touch(pad, player, "OnTriggerExit2D");
		Assert.Equal(0f, pad.sprite.position.y);
	}

	[Fact]
	public void TheItemBurstsOnTheBouncyBoxReturnsAfterASecondAndCarriedAgainCanBurstAgain()
	{
		PlatformerCharacter2D player = Player();
		BoxCollider2D platform = Add<BoxCollider2D>("Platform", "Bouncy");
		BounceVspeed bounce = platform.gameObject.AddComponent<BounceVspeed>();
		bounce.player = player;
		bounce.notBouncy = new PhysicsMaterial2D();
		bounce.bouncy = new PhysicsMaterial2D();
		bounce.sprite = Make("PlatformSprite");
		// The spring is a pickup whose sprite and particle system are children, with SpriteOn and
		// a world collider on the item itself.
		pickupScriptV2 pickup = Add<Rigidbody2D>("Spring").gameObject.AddComponent<pickupScriptV2>();
		GameObject item = pickup.gameObject;
		item.transform.position = new Vector3(1f, 1f, 0f);
		pickup.sprite = Add<SpriteRenderer>("SpringSprite");
		pickup.sprite.transform.SetParent(item.transform);
		Add<ParticleSystem>("Burst").transform.SetParent(item.transform);
		pickup.dropUI = Make("DropButton");
		pickup.isEnabled = true;
		SpriteOn spring = item.AddComponent<SpriteOn>();
		spring.worldcoll = item.AddComponent<BoxCollider2D>();
		Engine.Step(0.02f);

		// The item touching the bouncy platform enables it, shows its sprite and turns off the
		// item's world collider.
		Touch(item, platform.gameObject);
		Assert.True(bounce.isEnabled);
		Assert.True(bounce.sprite.activeSelf);
		Assert.False(spring.worldcoll.enabled);
		// A player falling at -8 gets the bouncy material; at rest, the platform goes back to
		// notBouncy.
		player.m_Rigidbody2D.velocity = new Vector2(0f, -8f);
		Engine.Step(0.02f);
		Assert.Same(bounce.bouncy, platform.sharedMaterial);
		player.m_Rigidbody2D.velocity = Vector2.zero;
		Engine.Step(0.02f);
		Assert.Same(bounce.notBouncy, platform.sharedMaterial);

		// Moved away, the item returns to (1, 1, 0) within about a second, and touching the
		// platform then re-enables its world collider.
		item.transform.position = new Vector3(4f, 4f, 0f);
		Run(1.1f);
		Assert.Equal(new Vector3(1f, 1f, 0f), item.transform.position);
		Touch(item, platform.gameObject);
		Assert.True(spring.worldcoll.enabled);

		// Carried and dropped again, the item shows its sprite and can burst once more.
		Touch(pickup, player);
		Engine.Step(0.02f);
		Assert.True(pickup.sprite.gameObject.activeSelf);
		player.Drop();
		Engine.Step(0.02f);
		Touch(item, platform.gameObject);
		Assert.False(spring.worldcoll.enabled);
	}
}
