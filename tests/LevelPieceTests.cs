using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelPieceTests : Level
{
	[Fact]
	public void EachRightGemSinksAndMarksItsPadAndTheThirdOpensTheWall()
	{
		PressurePadTriggers pads = Add<PressurePadTriggers>("Pads");
		EndWall wall = Wall(0f, 2f);
		Text quest = Add<Text>("QuestSubText");
		TriggerBoulder[] triggers = new TriggerBoulder[3];
		GameObject[] gems = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			gems[i] = Item("Gem" + i, "Gem", Make("DropButton")).gameObject;
			gems[i].AddComponent<CodeScript>().codeNumber = i + 1;
			triggers[i] = Add<TriggerBoulder>("Pad" + i);
			triggers[i].answer = triggers[i].gameObject.AddComponent<CodeScript>();
			triggers[i].answer.codeNumber = i + 1;
			// pscr links pad i to gem i's pickup, whose isEnabled the test expects the pad to
			// clear once the right gem is in place.
			triggers[i].pscr = gems[i].GetComponent<pickupScriptV2>();
			triggers[i].sprite = Make("PadSprite" + i).transform;
			triggers[i].ppt = pads;
			triggers[i].end = wall;
			triggers[i].questSubText = quest;
		}
		Engine.Step(0.02f);

		// Gem 1 carries code 2, so on pad 0 it must not mark the pad.
		Touch(triggers[0].gameObject, gems[1]);
		Assert.False(pads.pressurePads[0]);
		Touch(triggers[0].gameObject, gems[0]);
		Touch(triggers[1].gameObject, gems[1]);
		// Run(1.1f) is about 55 steps of 0.02 s. That is enough for the pad sprite to sink to -1,
		// and for the wall's 1 s move if the wall had been triggered.
		Run(1.1f);
		Assert.Equal(-1f, triggers[0].sprite.position.y);
		Assert.True(pads.pressurePads[0]);
		Assert.False(triggers[0].pscr.isEnabled);
		// Two correct pads out of three leave the wall where it was.
		Assert.Equal(0f, wall.transform.position.y);
		Touch(triggers[2].gameObject, gems[2]);
		Run(1.1f);
		// The third correct gem lifts the wall to y 2 and sets the quest line.
		Assert.Equal(2f, wall.transform.position.y, 0.1f);
		Assert.Equal("- Complete!", quest.text);
	}

	[Fact]
	public void RocksOnThePadsInOrderOpenTheWallOnceAndAWrongPadStartsOver()
	{
		ForestPuzzleHandler puzzle = Add<ForestPuzzleHandler>("Puzzle");
		// Pads are numbered 1 to 4 and order lists them by number, so the right sequence is array
		// indices 1, 3, 0, 2.
		puzzle.order = new[] { 2, 4, 1, 3 };
		puzzle.wall = Wall(0f, 2f);
		CavePuzzlePads[] pads = new CavePuzzlePads[4];
		for (int i = 0; i < 4; i++)
		{
			pads[i] = Add<CavePuzzlePads>("Pad" + (i + 1));
			Add<SpriteRenderer>("PadSprite").transform.SetParent(pads[i].transform);
			pads[i].number = i + 1;
			pads[i].fpz = puzzle;
		}
		for (int i = 0; i < 4; i++)
		{
			// Each pad gets the other three through offsets 1 to 3 modulo 4; for pad 0 that is
			// pads 1, 2 and 3.
			pads[i].other1 = pads[(i + 1) % 4];
			pads[i].other2 = pads[(i + 2) % 4];
			pads[i].other3 = pads[(i + 3) % 4];
		}
		GameObject rock = Make("Rock", "Rock");
		Engine.Step(0.02f);

		// Touching pad 2 twice must record it only once: firstPressed becomes 2, secondPressed
		// stays 0, and that pad's sprite is hidden.
		Touch(pads[1].gameObject, rock);
		Touch(pads[1].gameObject, rock);
		Engine.Step(0.02f);
		Assert.Equal(2, puzzle.firstPressed);
		Assert.Equal(0, puzzle.secondPressed);
		Assert.False(pads[1].sprite.activeSelf);
		// Pad 1 is not second in the order, so the test expects the sequence to reset and every
		// pad sprite to show again.
		Touch(pads[0].gameObject, rock);
		Engine.Step(0.02f);
		Assert.Equal(0, puzzle.firstPressed);
		Assert.All(pads, p => Assert.True(p.sprite.activeSelf));

		// Feeding the whole order in one frame and then running 2.2 s must leave the wall opened
		// to y 2.
		foreach (int number in puzzle.order)
		{
			Touch(pads[number - 1].gameObject, rock);
		}
		Run(2.2f);
		Assert.Equal(2f, puzzle.wall.transform.position.y, 0.1f);
	}

	[Fact]
	public void SnowballsDropInRangeEachThrownOneHurtsTheBossWhoShowsAt50AndDiesAt0()
	{
		PlatformerCharacter2D player = Player();
		// The boss fight is wired from parts: hp holds the health and the objects it shows or
		// hides, and target forwards hits to hp. The dropper, given enableAt 100 and delay 1, must
		// show the single snowball within 1.1 s while health is still 100.
		BossHP hp = Add<BossHP>("BossHP");
		hp.health = 100f;
		hp.foot = Make("Foot");
		hp.boss = Add<Animator>("Boss").gameObject;
		hp.boss.transform.position = new Vector3(30f, 0f, 0f);
		hp.em = Add<ParticleSystem>("Burst");
		hp.movescr = Add<MoveScript>("Horse");
		hp.movescr.isEnabled = true;
		hp.movescr.speed = 2f;
		hp.area = Make("Area");
		hp.anim = player.GetComponent<Animator>();
		hp.controller = new RuntimeAnimatorController();
		hp.player = player;
		hp.sprren = player.gameObject.AddComponent<SpriteRenderer>();
		hp.quack = Make("Quack");
		hp.subQuestText = Add<Text>("QuestSubText");
		Boss target = Add<Boss>("BossHitbox");
		target.hp = hp;
		// The snowball is a kinematic body with a hidden sprite and a child hitbox collider.
		GameObject ball = Add<BoxCollider2D>("Snowball", "Snowball").gameObject;
		ball.AddComponent<Rigidbody2D>().isKinematic = true;
		ball.AddComponent<SpriteRenderer>().enabled = false;
		Add<BoxCollider2D>("Hitbox").transform.SetParent(ball.transform);
		snowballScript snowball = ball.AddComponent<snowballScript>();
		snowball.dropUI = Make("DropButton");
		BossSnowballs dropper = Add<BossSnowballs>("Sky");
		dropper.snowballs = new[] { snowball };
		dropper.hp = hp;
		dropper.enableAt = 100;
		dropper.delay = 1;
		Run(1.1f);
		Assert.True(snowball.sprite.enabled);
		Assert.True(snowball.canPickup);
		Assert.False(hp.boss.activeSelf);

		// Taking the ball and calling Drop throws it. The three touches that follow between ball
		// and target belong to one throw and must cost 5 health only once.
		Touch(ball, player.gameObject);
		player.Drop();
		Engine.Step(0.02f);
		Touch(target.gameObject, ball);
		Touch(ball, target.gameObject);
		Touch(target.gameObject, ball);
		Assert.Equal(95f, hp.health);
		Assert.False(snowball.sprite.enabled);
		// After another 1.1 s a further touch counts as a new hit, taking health to 90.
		Run(1.1f);
		Touch(target.gameObject, ball);
		Assert.Equal(90f, hp.health);
		// Within 2 more seconds the spent snowball shows again and can be taken and thrown once
		// more.
		Run(2f);
		Assert.True(snowball.sprite.enabled);
		Touch(ball, player.gameObject);
		player.Drop();
		Run(3f);
		Assert.True(snowball.thrown);
		Touch(ball, target.gameObject);

		// Setting health to 55 makes the next 5-point hit land on 50, where the boss must appear.
		hp.health = 55f;
		Run(1.1f);
		Touch(target.gameObject, ball);
		Engine.Step(0.02f);
		Assert.True(hp.boss.activeSelf);
		// Over 8.1 s the boss is expected to travel from x 30 to about x 10, with the foot hidden.
		Run(8.1f);
		Assert.Equal(10f, hp.boss.transform.position.x, 0.5f);
		Assert.False(hp.foot.activeSelf);

		// A hit at health 5 takes it to 0. The boss hides, the horse's x stays fixed, the player's
		// onHorse is set, the quest reads completed and the dropper is disabled.
		hp.health = 5f;
		Touch(target.gameObject, ball);
		Engine.Step(0.02f);
		float horseX = hp.movescr.transform.position.x;
		Run(3.1f);
		Assert.False(hp.boss.activeSelf);
		Assert.Equal(horseX, hp.movescr.transform.position.x);
		Assert.True(hp.anim.GetBool("onHorse"));
		Assert.Equal("- Completed!", hp.subQuestText.text);
		Assert.False(dropper.isEnabled);
	}

	[Fact]
	public void TheRockRollsExplodesOnAnArmedZoneAndResets()
	{
		PlatformerCharacter2D player = Player();
		ExplodeyRock rock = Add<SpriteRenderer>("Boulder").gameObject.AddComponent<ExplodeyRock>();
		// The boulder starts at x 2 with speed 4 on a kinematic body.
		rock.transform.position = new Vector3(2f, 0f, 0f);
		rock.gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		Add<ParticleSystem>("Burst").transform.SetParent(rock.transform);
		rock.speed = 4f;
		SpriteRenderer rockSprite = rock.GetComponent<SpriteRenderer>();
		ExplodeScript startZone = Add<ExplodeScript>("StartZone");
		startZone.Start = true;
		startZone.rock = rock;
		ExplodeScript resetZone = Add<ExplodeScript>("ResetZone");
		resetZone.Reset = true;
		ExplodeScript armedZone = Add<ExplodeScript>("ExplodeZone");
		DimScript dim = armedZone.gameObject.AddComponent<DimScript>();
		dim.spr1 = Add<SpriteRenderer>("Lamp1");
		dim.spr2 = Add<SpriteRenderer>("Lamp2");
		dim.col1 = Add<BoxCollider2D>("Edge1");
		dim.col2 = Add<BoxCollider2D>("Edge2");
		dim.c2 = new Color(1f, 1f, 1f, 1f);
		pickupScriptV2[] rubble = new pickupScriptV2[5];
		for (int i = 0; i < 5; i++)
		{
			rubble[i] = Item("Rubble" + i, "Rock", Make("DropButton"));
			rubble[i].isEnabled = false;
			rubble[i].gameObject.AddComponent<BoxCollider2D>();
			rubble[i].gameObject.AddComponent<BoxCollider2D>().enabled = false;
		}
		armedZone.r1 = rubble[0];
		armedZone.r2 = rubble[1];
		armedZone.r3 = rubble[2];
		armedZone.r4 = rubble[3];
		armedZone.r5 = rubble[4];
		pickupScriptV2 plank = Item("Plank", "Plank", Make("DropButton"));
		Engine.Step(0.02f);

		// The start zone sets it rolling: 0.5 s at speed 4 from x 2 gives x 4.
		Touch(startZone, player);
		Run(0.5f);
		Assert.Equal(4f, rock.transform.position.x, 0.1f);
		// The explode zone is not armed yet, so the rock stays visible.
		Touch(armedZone, rock);
		Assert.True(rockSprite.enabled);
		// A plank touching the zone arms it: the lamps take colour c2, Explode is set and the
		// plank is hidden.
		Touch(armedZone, plank);
		Assert.Equal(dim.c2, dim.spr2.color);
		Assert.True(armedZone.Explode);
		Assert.False(plank.gameObject.activeSelf);

		// On the armed zone the rock bursts. Its sprite hides, and all five rubble items become
		// takeable with their second collider enabled.
		Touch(armedZone, rock);
		Assert.False(rockSprite.enabled);
		Assert.All(rubble, r => Assert.True(r.isEnabled && r.GetComponentsInChildren<BoxCollider2D>()[1].enabled));
		// About 2 s later the rock is back at its start and visible again.
		Run(2.1f);
		Assert.Equal(new Vector3(2f, 0f, 0f), rock.transform.position);
		Assert.True(rockSprite.enabled);

		Touch(startZone, player);
		Run(0.5f);
		// The reset zone returns the rock to its start at once and lets it be started again.
		Touch(resetZone, rock);
		Assert.Equal(new Vector3(2f, 0f, 0f), rock.transform.position);
		Assert.True(rock.canStart);

		// The trap hides the rock only once; after Reset, a second touch leaves it visible.
		ExplodeTrigger trap = Add<ExplodeTrigger>("Trap");
		trap.myRock = rock;
		Touch(trap, player);
		Assert.False(rockSprite.enabled);
		rock.Reset();
		Touch(trap, player);
		Assert.True(rockSprite.enabled);
	}

	[Fact]
	public void ThePlayerEnteringLetsTheRocksFall()
	{
		PlatformerCharacter2D player = Player();
		ReleaseRocks release = Add<ReleaseRocks>("Ledge");
		release.rocks = new[] { Add<Rigidbody2D>("Rock1"), Add<Rigidbody2D>("Rock2") };
		// Assert.All runs the lambda on each rock, and this lambda assigns, so the line makes both
		// rocks kinematic before the test acts.
		Assert.All(release.rocks, r => r.isKinematic = true);
		DropRocks zone = Add<DropRocks>("Zone");
		zone.rocks = release;

		// The player entering the zone must make every rock non-kinematic.
		Touch(zone, player);
		Assert.All(release.rocks, r => Assert.False(r.isKinematic));
	}

	[Fact]
	public void BoostsWaitForThePlayerAndTheSpinRunsInTheAirUntilTheEnd()
	{
		PlatformerCharacter2D player = Player();
		EnableBoostUp boostZone = Add<EnableBoostUp>("BoostZone");
		boostZone.boosts = new[] { Add<AreaEffector2D>("Boost1"), Add<AreaEffector2D>("Boost2") };
		RotateOnJump spin = player.gameObject.AddComponent<RotateOnJump>();
		spin.speed = 90f;
		ToggleJumpRot spinZone = Add<ToggleJumpRot>("SpinZone");
		spinZone.script = spin;
		TurnOffRot endZone = Add<TurnOffRot>("EndZone");
		endZone.roj = spin;
		Engine.Step(0.02f);
		// The boosts must be off after the first step and turn on when the player enters their
		// zone.
		Assert.All(boostZone.boosts, b => Assert.False(b.enabled));
		Touch(boostZone, player);
		Assert.All(boostZone.boosts, b => Assert.True(b.enabled));

		// Rising alone does not spin the player. Only after the spin zone does it turn: 90 degrees
		// per second for 0.5 s gives 45.
		player.m_Rigidbody2D.velocity = new Vector2(0f, 5f);
		Run(0.5f);
		Assert.Equal(0f, player.transform.eulerAngles.z);
		Touch(spinZone, player);
		Run(0.5f);
		Assert.Equal(45f, player.transform.eulerAngles.z, 0.1f);
		// With the body still, one step sets the angle back to 0.
		player.m_Rigidbody2D.velocity = Vector2.zero;
		Engine.Step(0.02f);
		Assert.Equal(0f, player.transform.eulerAngles.z);

		// After the end zone, rising again no longer spins the player.
		player.m_Rigidbody2D.velocity = new Vector2(0f, 5f);
		Touch(endZone, player);
		Run(0.5f);
		Assert.Equal(0f, player.transform.eulerAngles.z);
	}
}
