/*
 * Covers scripts that move walls, talk, show quests, move the camera and animate the background.
 * Level.Wall sets time 1, so a full wall move takes about a second. Tests run slightly longer and
 * check end positions with a tolerance. One-shot openers are checked by repeating their trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using Xunit;

public class SceneryTests : Level
{
	[Fact]
	public void WallsMoveByTheirDistancesAndBackAndTheOneShotOpenersOpenOnce()
	{
		PlatformerCharacter2D player = Player();
		EndWall wall = Wall(3f, 1f);
		TriggerWall zone = Add<TriggerWall>("Zone");
		zone.wall = wall;
		// A zone touch moves the wall by (3, 1) over 1 s, reaching x 1.5 halfway at 0.5 s; a
		// second touch brings it back to 0.
		Touch(zone, player);
		Run(0.5f);
		Assert.Equal(1.5f, wall.transform.position.x, 0.1f);
		Run(0.6f);
		Assert.Equal(3f, wall.transform.position.x, 0.1f);
		Assert.Equal(1f, wall.transform.position.y, 0.1f);
		Touch(zone, player);
		Run(1.1f);
		Assert.Equal(0f, wall.transform.position.x, 0.1f);

		TutDropWall tutorial = Add<TutDropWall>("TutorialZone");
		tutorial.wall = Wall(0f, 2f);
		TutorialRockHit rockZone = Add<TutorialRockHit>("RockZone");
		rockZone.wall = Wall(0f, 2f);
		pickupScriptV2 rock = Item("Rock", "Rock", Make("DropButton"));
		SwitchLever lever = Add<SwitchLever>("Lever");
		lever.sprite = Make("Handle");
		lever.ew = Wall(0f, 2f);
		Engine.Step(0.02f);

		// While the player holds the rock, the rock zone is touched, and the lever gets a stay
		// with a slow fall of -0.5. The test expects neither wall to open.
		Touch(rock, player);
		Touch(rockZone, rock);
		player.m_Rigidbody2D.velocity = new Vector2(0f, -0.5f);
		Touch(lever, player, "OnTriggerStay2D");
		Run(1.1f);
		Assert.Equal(0f, rockZone.wall.transform.position.y);
		Assert.Equal(0f, lever.ew.transform.position.y);

		player.Drop();
		Engine.Step(0.02f);
		player.m_Rigidbody2D.velocity = new Vector2(0f, -3f);
		// Each trigger is sent twice with about a second between. Every wall must end at 2 rather
		// than moving back, and the lever handle must sit at -45 degrees.
		for (int i = 0; i < 2; i++)
		{
			Touch(tutorial, player);
			Touch(rockZone, rock);
			Touch(lever, player, "OnTriggerStay2D");
			Run(1.1f);
		}
		Assert.All(new[] { tutorial.wall, rockZone.wall, lever.ew }, w => Assert.Equal(2f, w.transform.position.y, 0.1f));
		Assert.Equal(-45f, lever.sprite.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void ARockHoldsTheGatesOpenAndChangesWaitFiveSeconds()
	{
		TriggerWalls gate = Add<TriggerWalls>("Gate");
		gate.walls = new[] { Wall(0f, 2f), Wall(0f, 3f) };
		GameObject rock = Make("Rock", "Rock");
		// The rock entering holds both gates open, the taller one at 3.
		Touch(gate.gameObject, rock);
		Run(1.1f);
		Assert.Equal(3f, gate.walls[1].transform.position.y, 0.1f);

		// After the rock leaves, the gates are still open 3.5 s later, and by 5.1 s both are shut.
		Touch(gate.gameObject, rock, "OnTriggerExit2D");
		Run(3.5f);
		Assert.Equal(3f, gate.walls[1].transform.position.y, 0.1f);
		Run(1.6f);
		Assert.All(gate.walls, w => Assert.Equal(0f, w.transform.position.y, 0.1f));
	}

	[Fact]
	public void TheTalkShowsEachLineOnClickThenClosesForGood()
	{
		GameObject player = Make("Player", "Player");
		convoHandler talk = Add<convoHandler>("Elder");
		// The dialog box starts hidden and the reward inactive.
		talk.targetToggle = Add<CanvasGroup>("DialogBox").gameObject.AddComponent<DialogData>();
		talk.targetToggle.gameObject.SetActive(false);
		talk.targetText = Add<Text>("Text");
		talk.targetName = Add<Text>("Name");
		talk.targetImage = Add<Image>("Face");
		talk.holder = Add<convoHold>("ClickArea");
		talk.obj = Make("Reward");
		talk.obj.SetActive(false);
		Sprite face = new Sprite();
		// Only the first line has a name and a face; the second line sets only the text.
		talk.speechList = new[] { new Speech { name = "Elder", text = "Hello", image = face }, new Speech { text = "Bye" } };
		Engine.Step(0.02f);

		// A touch shows the first line. Each click on the holder advances one line, and the click
		// after the last closes the box and shows the reward.
		Touch(talk.gameObject, player);
		Assert.True(talk.targetToggle.gameObject.activeSelf);
		Assert.Equal("Hello", talk.targetText.text);
		Assert.Equal("Elder", talk.targetName.text);
		Assert.Same(face, talk.targetImage.sprite);
		talk.holder.Click();
		Assert.Equal("Bye", talk.targetText.text);
		talk.holder.Click();
		Assert.False(talk.targetToggle.gameObject.activeSelf);
		Assert.True(talk.obj.activeSelf);
		// Once finished, the talk does not reopen.
		Touch(talk.gameObject, player);
		Assert.False(talk.targetToggle.gameObject.activeSelf);
	}

	[Fact]
	public void AQuestZoneShowsItsTextAndShowsOrHidesTheSubtext()
	{
		GameObject player = Make("Player", "Player");
		triggerQuest[] quests = { Add<triggerQuest>("Quest0"), Add<triggerQuest>("Quest1") };
		foreach (triggerQuest quest in quests)
		{
			quest.questTitle = quest.name;
			quest.questText = "Find the gems";
			quest.subText = "- 0 of 3";
			// In the first pass quests[0]'s widgets are still null, so ?? creates them. The second
			// quest reuses them, so both quests write into the same three texts.
			quest.titleWidget = quests[0].titleWidget ?? Add<Text>("Title");
			quest.textWidget = quests[0].textWidget ?? Add<Text>("Text");
			quest.subTextWidget = quests[0].subTextWidget ?? Add<Text>("SubText");
		}
		quests[0].titleWidget.gameObject.SetActive(false);
		// Only the first quest enables its subtext widget.
		quests[0].enableSubTextWidget = true;

		Touch(quests[0].gameObject, player);
		Assert.True(quests[0].titleWidget.gameObject.activeSelf);
		Assert.Equal("Quest0", quests[0].titleWidget.text);
		Assert.Equal("Find the gems", quests[0].textWidget.text);
		Assert.Equal("- 0 of 3", quests[0].subTextWidget.text);
		// The second quest retitles the shared widgets and hides the subtext.
		Touch(quests[1].gameObject, player);
		Assert.Equal("Quest1", quests[0].titleWidget.text);
		Assert.False(quests[0].subTextWidget.gameObject.activeSelf);
	}

	[Fact]
	public void TheCameraMovingMovesEachLayerByItsFactor()
	{
		ParallaxCamera camera = Add<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<ParallaxCamera>();
		ParallaxBackground background = Add<ParallaxBackground>("Background");
		GameObject[] children = { Make("Far"), Make("Sky"), Make("Near") };
		foreach (GameObject child in children)
		{
			child.transform.SetParent(background.transform);
		}
		// Far has factor 0.5 and Near has factor 1; Sky has no layer.
		children[0].AddComponent<ParallaxLayer>().parallaxFactor = 0.5f;
		children[2].AddComponent<ParallaxLayer>().parallaxFactor = 1f;
		Engine.Step(0.02f);

		// Moving the camera 2 on x moves Far to 1 and Near to 2 and leaves Sky at 0. The layers
		// are renamed by child index to Layer-0 and Layer-2, and Sky keeps its name.
		camera.transform.position = new Vector3(2f, 0f, -10f);
		Engine.Step(0.02f);
		Assert.Equal(new[] { 1f, 0f, 2f }, System.Array.ConvertAll(children, c => c.transform.position.x));
		Assert.Equal(new[] { "Layer-0", "Sky", "Layer-2" }, System.Array.ConvertAll(children, c => c.name));
	}

	[Fact]
	public void TheSwitchRetargetsTheCameraAndALandingBlockShakesItThenComesBack()
	{
		PlatformerCharacter2D player = Player();
		Camera lens = Add<Camera>("Main Camera", "MainCamera");
		Camera2DFollow follow = lens.gameObject.AddComponent<Camera2DFollow>();
		follow.target = player.transform;
		CameraSwitch cameraSwitch = Add<CameraSwitch>("Switch");
		cameraSwitch.cam = lens;
		cameraSwitch.targetTransform = Make("Lookout").transform;
		cameraSwitch.targetTransform.position = new Vector3(20f, 3f, 0f);
		CamShakeSimple shaker = Add<CamShakeSimple>("Shaker");
		shaker.transf = Make("CameraRig");
		Rigidbody2D block = Add<Rigidbody2D>("Block");
		block.transform.position = new Vector3(5f, 10f, 0f);
		block.gameObject.AddComponent<Shake>().shake = shaker;
		Engine.Step(0.02f);

		// The switch retargets the follow camera to the lookout, with look-ahead 2, field of view
		// 40 and the camera's y at the lookout's 3.
		Touch(cameraSwitch, player);
		Engine.Step(0.02f);
		Assert.Same(cameraSwitch.targetTransform, follow.target);
		Assert.Equal(2f, follow.lookAheadFactor);
		Assert.Equal(40f, lens.fieldOfView);
		Assert.Equal(3f, lens.transform.position.y);

		// One step falling at -5 followed by a stop makes the rig shake within 10 steps. It is
		// back at y 0 after 0.2 s more.
		block.velocity = new Vector2(0f, -5f);
		Engine.Step(0.02f);
		block.velocity = Vector2.zero;
		bool shook = false;
		for (int i = 0; i < 10; i++)
		{
			Engine.Step(0.02f);
			shook |= shaker.transf.transform.position.y != 0f;
		}
		Assert.True(shook);
		Run(0.2f);
		Assert.Equal(0f, shaker.transf.transform.position.y);
		// The block is at x 6.5 by then, and about 5 s in it is back at its start.
		Assert.Equal(6.5f, block.transform.position.x, 0.1f);
		Run(4.8f);
		Assert.Equal(new Vector3(5f, 10f, 0f), block.transform.position);
	}

	[Fact]
	public void TheSceneryAnimatesOnItsOwn()
	{
		BackgroundVolcano volcano = Add<SpriteRenderer>("Volcano").gameObject.AddComponent<BackgroundVolcano>();
		volcano.sp1 = new Sprite();
		volcano.sp2 = new Sprite();
		volcano.sp3 = new Sprite();
		// With speed 0.5, the volcano is expected to show sp1 at 0.6 s, sp2 at 1.1 s, sp3 at 1.6 s
		// and sp1 again at 2.2 s.
		volcano.speed = 0.5f;
		SpriteRenderer look = volcano.GetComponent<SpriteRenderer>();
		CreditScroll credits = Add<CreditScroll>("Credits");
		credits.speed = 1000f;
		DirectionToLook looker = Add<DirectionToLook>("LookZone");
		looker.anim = Add<Animator>("Sleeper");
		looker.anim.gameObject.AddComponent<Breathe>();
		looker.directionLeft = true;

		// After 0.6 s the credits are expected at y -800 and the sleeper standing; by 3.5 s the
		// credits are between -1400 and -1300.
		Run(0.6f);
		Assert.Same(volcano.sp1, look.sprite);
		Assert.Equal(-800f, credits.transform.position.y, 1f);
		Assert.True(looker.anim.GetBool("StandUp"));
		Run(0.5f);
		Assert.Same(volcano.sp2, look.sprite);
		Run(0.5f);
		Assert.Same(volcano.sp3, look.sprite);
		Run(0.6f);
		Assert.Same(volcano.sp1, look.sprite);
		Run(1.3f);
		Assert.InRange(credits.transform.position.y, -1400f, -1300f);

		// With directionLeft set, entering sets LookLeft and not LookRight, and leaving clears
		// LookLeft.
		Touch(looker, looker.anim);
		Assert.True(looker.anim.GetBool("LookLeft"));
		Assert.False(looker.anim.GetBool("LookRight"));
		Touch(looker, looker.anim, "OnTriggerExit2D");
		Assert.False(looker.anim.GetBool("LookLeft"));
	}

	[Fact]
	public void TheBucketOpensTheIglooAfterTwoSecondsAndARockBreaksTheTree()
	{
		bucketHit bucket = Add<bucketHit>("BucketZone");
		bucket.wall = Add<BoxCollider2D>("IceWall");
		bucket.igloCollider = Make("Igloo");
		// The bucket keeps the ice wall for 2 s: it is still on at 1.9 s and off by 2.1 s. By then
		// the igloo is hidden and layers 11 and 14 ignore each other.
		Touch(bucket.gameObject, Make("Bucket", "Bucket"));
		Run(1.9f);
		Assert.True(bucket.wall.enabled);
		Run(0.2f);
		Assert.False(bucket.wall.enabled);
		Assert.False(bucket.igloCollider.activeSelf);
		// Physics2D stores each pair as (min, max), so asking with 14 and 11 gives the same
		// answer.
		Assert.True(Physics2D.GetIgnoreLayerCollision(11, 14));

		treeHit tree = Add<treeHit>("Tree");
		BoxCollider2D box = tree.gameObject.AddComponent<BoxCollider2D>();
		EdgeCollider2D edge = tree.gameObject.AddComponent<EdgeCollider2D>();
		tree.worldTrigger = Add<BoxCollider2D>("WorldTrigger");
		tree.worldTrigger.gameObject.SetActive(false);
		// A collision from a non-rock changes nothing. A rock turns both of the tree's colliders
		// into triggers and shows the world trigger.
		tree.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Bird")));
		Assert.False(box.isTrigger);
		tree.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Rock", "Rock")));
		Assert.True(box.isTrigger && edge.isTrigger);
		Assert.True(tree.worldTrigger.gameObject.activeSelf);
	}
}
