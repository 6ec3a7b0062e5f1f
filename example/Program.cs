// The start: plays the engine's part for one small level built from the game's own scripts. The
// player runs right on the on-screen stick, the camera follows, and entering the zone opens the wall.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets._2D;
using UnityStandardAssets.CrossPlatformInput;

GameObject player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Rigidbody2D>();
player.AddComponent<Animator>();
player.AddComponent<PlatformerCharacter2D>().m_MaxSpeed = 5f;
player.AddComponent<Platformer2DUserControl>();
// Kept so it can be passed as the other collider in the trigger message below.
Collider2D playerCollider = player.AddComponent<BoxCollider2D>();

GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.transform.position = new Vector3(0f, 0f, -10f);
camera.AddComponent<Camera>();
Camera2DFollow follow = camera.AddComponent<Camera2DFollow>();
follow.target = player.transform;
// Once the player moves right, the camera sits 2 units ahead of it in x, on its y, at z -10.
follow.lookAheadFactor = 2f;

Joystick joystick = new GameObject("Joystick").AddComponent<Joystick>();

GameObject wall = new GameObject("Wall");
wall.transform.position = new Vector3(12f, 0f, 0f);
EndWall endWall = wall.AddComponent<EndWall>();
endWall.ydistance = 4f;
endWall.time = 1f;

GameObject zone = new GameObject("Zone");
zone.transform.position = new Vector3(8f, 0f, 0f);
zone.AddComponent<TriggerWall>().wall = endWall;

System.Console.WriteLine("frame  player               camera                      wall");
void Show(int frame) => System.Console.WriteLine($"{frame,5}  {player.transform.position}  {camera.transform.position}  {wall.transform.position}");

// The first step runs Awake and Start, so the joystick records its start at the origin before the
// drag is measured from it.
Engine.Step(0.02f);
// An offset of (100, 0) equals MovementRange exactly, so Horizontal becomes 1 and the player runs
// at 1 × 5 = 5 units a second, which is 0.1 a frame.
joystick.OnDrag(new PointerEventData { position = new Vector2(100f, 0f) });
bool entered = false;
for (int frame = 1; frame <= 150; frame++)
{
	Engine.Step(0.02f);
	// The stepped engine finds no overlaps, so the loop checks the zone itself. The player reaches
	// x 8 around frame 80, and entered keeps the message to one send.
	if (!entered && player.transform.position.x >= zone.transform.position.x)
	{
		entered = true;
		System.Console.WriteLine($"{frame,5}  the player enters the zone");
		zone.SendMessage("OnTriggerEnter2D", playerCollider);
	}
	if (frame % 10 == 0)
	{
		Show(frame);
	}
}
