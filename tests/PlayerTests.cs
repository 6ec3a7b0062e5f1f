/*
 * Drives the player character through its inputs. The Joystick and CrossPlatformInputManager act
 * through Platformer2DUserControl. Other tests call Move directly or hand control to the
 * level-end, horse and auto-scroll scripts. Results are read from the body's velocity, facing flag
 * and scale after steps.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PlayerTests : Level
{
	/// <summary>
	/// Sends a drag whose x is the pointer position.
	/// </summary>
	private static void Drag(Joystick stick, float x)
	{
		stick.OnDrag(new PointerEventData { position = new Vector2(x, 0f) });
	}

	[Fact]
	public void TheStickRunsTurnsAndStopsThePlayerAndJumpLiftsIt()
	{
		PlatformerCharacter2D player = Player();
		player.gameObject.AddComponent<Platformer2DUserControl>();
		Joystick stick = Add<Joystick>("Joystick");
		Engine.Step(0.02f);

		// A drag of 50 gives half speed: velocity 5 and animator Speed 0.5. Five steps of 0.02 s
		// at speed 5 move the player 0.5.
		Drag(stick, 50f);
		Run(0.1f);
		Assert.Equal(5f, player.m_Rigidbody2D.velocity.x);
		Assert.Equal(0.5f, player.GetComponent<Animator>().GetFloat("Speed"));
		Assert.Equal(0.5f, player.transform.position.x, 0.01f);
		// A drag of -300 gives full speed left, -10, and turns the player: the facing flag goes
		// off and the x scale becomes -1.
		Drag(stick, -300f);
		Engine.Step(0.02f);
		Assert.Equal(-10f, player.m_Rigidbody2D.velocity.x);
		Assert.False(player.m_FacingRight);
		Assert.Equal(-1f, player.transform.localScale.x);

		// Releasing the stick and pressing Jump lifts the player at 8 within two steps.
		stick.OnPointerUp(new PointerEventData());
		CrossPlatformInputManager.SetButtonDown("Jump");
		Run(0.04f);
		Assert.Equal(8f, player.m_Rigidbody2D.velocity.y, 0.01f);
		// After DisableMovement, a drag no longer moves the player.
		stick.DisableMovement();
		Drag(stick, 100f);
		Engine.Step(0.02f);
		Assert.Equal(0f, player.m_Rigidbody2D.velocity.x);
	}

	[Fact]
	public void AirborneWithoutAirControlNeitherSteersNorJumpsAndNoFlipKeepsTheFacing()
	{
		PlatformerCharacter2D player = Player();
		Engine.Step(0.02f);
		// Without air control, a Move on a body moving at (2, -1) changes nothing, jump included.
		player.AirControl = false;
		player.m_Rigidbody2D.velocity = new Vector2(2f, -1f);
		player.Move(-1f, 0f, true);
		Assert.Equal(new Vector2(2f, -1f), player.m_Rigidbody2D.velocity);

		player.m_Rigidbody2D.velocity = Vector2.zero;
		// noFlip keeps the facing and scale while the player still runs left at -10.
		player.noFlip = true;
		player.Move(-1f, 0f, false);
		Assert.Equal(-10f, player.m_Rigidbody2D.velocity.x);
		Assert.True(player.m_FacingRight);
		Assert.Equal(1f, player.transform.localScale.x);
	}

	[Fact]
	public void TheLevelEndStopsTheRunKeepsTheFallAndTakesTheControls()
	{
		PlatformerCharacter2D player = Player();
		StopScript stop = Add<StopScript>("LevelEnd");
		stop.player = player;
		stop.control = player.gameObject.AddComponent<Platformer2DUserControl>();
		stop.img = Add<Image>("Fade");
		Engine.Step(0.02f);
		player.m_Rigidbody2D.velocity = new Vector2(4f, -3f);

		// The level end zeroes the x speed but keeps the fall of -3, even with Horizontal held at
		// 1. It turns off air control and user control, and the fade image starts at alpha 0.
		Touch(stop, player);
		CrossPlatformInputManager.SetAxis("Horizontal", 1f);
		Engine.Step(0.02f);
		Assert.Equal(new Vector2(0f, -3f), player.m_Rigidbody2D.velocity);
		Assert.False(player.AirControl);
		Assert.False(stop.control.isEnabled);
		Assert.Equal(0f, stop.img.color.a);
	}

	[Fact]
	public void TheHorseRunsRightCappedTurnsLeftAndJumpsOncePerZone()
	{
		// The horse runs under AutoScript and AutoScroller; the test expects 5 on x after 1 s with
		// a cap of 10.
		Rigidbody2D body = Add<Rigidbody2D>("Horse", "Horse");
		body.gameObject.AddComponent<Animator>();
		AutoScroller scroller = body.gameObject.AddComponent<AutoScroller>();
		scroller.maxSpeedX = 10f;
		AutoScript auto = body.gameObject.AddComponent<AutoScript>();
		auto.runRight = true;
		AutoHorseJump zone = Add<AutoHorseJump>("JumpZone");
		Run(1f);
		Assert.Equal(5f, body.velocity.x);

		Touch(zone, body);
		Engine.Step(0.02f);
		// The jump zone sets jumpHeight to 750. The 15 on y equals 750 / mass 1 × 0.02, which is
		// what AddForce adds when the fixed step is 0.02 s.
		Assert.Equal(750f, scroller.jumpHeight);
		Assert.Equal(15f, body.velocity.y, 0.01f);
		body.velocity = new Vector2(body.velocity.x, 0f);
		// The same zone does not jump a second time.
		Touch(zone, body);
		Engine.Step(0.02f);
		Assert.Equal(0f, body.velocity.y);

		// Running left turns the horse: the facing flag goes off and the x scale becomes -1.
		auto.runRight = false;
		auto.runLeft = true;
		Engine.Step(0.02f);
		Assert.False(scroller.m_FacingRight);
		Assert.Equal(-1f, body.transform.localScale.x);
	}

	[Fact]
	public void OnThePlayerTheScrollerMovesThePlayerCharacter()
	{
		PlatformerCharacter2D player = Player();
		// With onPlayer set, the scroller drives the character itself, up to its m_MaxSpeed.
		player.gameObject.AddComponent<AutoScroller>().onPlayer = true;
		player.gameObject.AddComponent<AutoScript>().runRight = true;
		Run(0.04f);
		Assert.Equal(player.m_MaxSpeed, player.m_Rigidbody2D.velocity.x);
	}
}
