/*
 * Plays a penguin ride through from start to landing. The start slide zone hides the penguin,
 * swaps the player's sprite for the flipper and keeps joystick drags out of the Horizontal axis.
 * The end zone undoes this and lets the penguin's AI fly it toward its nest, and a landing zone
 * stops it standing. A drag of 100 is sent after each zone, so the axis value shows whether input
 * gets through.
 */
using Pathfinding;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PenguinTests : Level
{
	[Fact]
	public void ThePlayerRidesThePenguinWhichThenFliesToItsTargetAndLandsStanding()
	{
		PlatformerCharacter2D player = Player();
		// The player starts facing left, so the ride's turn to the right can be seen.
		player.m_FacingRight = false;
		TurnOffSprite swap = player.gameObject.AddComponent<TurnOffSprite>();
		swap.spriterenderer = player.gameObject.AddComponent<SpriteRenderer>();
		swap.anim = player.GetComponent<Animator>();
		swap.flipper = Add<SpriteRenderer>("Flipper");
		swap.flipperanim = swap.flipper.gameObject.AddComponent<Animator>();
		Joystick stick = Add<Joystick>("Joystick");
		PointerEventData drag = new PointerEventData { position = new Vector2(100f, 0f) };

		Rigidbody2D body = Add<Rigidbody2D>("Penguin");
		GameObject penguin = body.gameObject;
		penguin.transform.position = new Vector3(0f, 5f, 0f);
		penguin.AddComponent<Seeker>();
		AIScript ai = penguin.AddComponent<AIScript>();
		// The AI starts disabled. Its speed of 3 toward a nest at x -30 on the same height gives
		// the later velocity of (-3, 0).
		ai.enabled = false;
		ai.target = Make("Nest").transform;
		ai.target.position = new Vector3(-30f, 5f, 0f);
		ai.speed = 3f;
		ai.nextWaypointDistance = 0.5f;
		ai.anim = penguin.AddComponent<Animator>();
		ai.spr = penguin.AddComponent<SpriteRenderer>();
		SlideScript start = Add<SlideScript>("SlideStart");
		SlideScript end = Add<SlideScript>("SlideEnd");
		foreach (SlideScript slide in new[] { start, end })
		{
			slide.joystick = stick;
			slide.pingu1 = penguin;
			slide.astar = ai;
		}
		start.turnOff = true;
		Engine.Step(0.02f);

		Touch(start, player);
		stick.OnDrag(drag);
		Assert.False(penguin.activeSelf);
		Assert.False(swap.spriterenderer.enabled);
		Assert.True(swap.flipper.enabled);
		Assert.True(player.onPenguin);
		Assert.True(player.m_FacingRight);
		// On the penguin, the drag must not reach the Horizontal axis.
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis("Horizontal"));

		Touch(end, player);
		stick.OnDrag(drag);
		Assert.True(penguin.activeSelf);
		Assert.True(swap.spriterenderer.enabled);
		Assert.False(player.onPenguin);
		// After the end zone, the same drag reads as full right, 1.
		Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Horizontal"));
		Run(1f);
		Assert.Equal(new Vector2(-3f, 0f), body.velocity);
		Assert.True(ai.anim.GetBool("Flap"));
		Assert.True(ai.spr.flipX);

		StopFlipper landing = Add<StopFlipper>("Landing");
		landing.rb = body;
		landing.script = ai;
		landing.anim = ai.anim;
		landing.spr = ai.spr;
		Touch(landing, body);
		Engine.Step(0.02f);
		Assert.Equal(Vector2.zero, body.velocity);
		Assert.False(ai.enabled);
		Assert.True(ai.anim.GetBool("StandUp"));
		Assert.False(ai.anim.GetBool("Flap"));
		// The landing stops the body, disables the AI, swaps Flap for StandUp and puts the penguin
		// at y 1.77.
		Assert.Equal(1.77f, penguin.transform.position.y);
	}
}
