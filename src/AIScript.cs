/*
 * Moves a Rigidbody2D along a path. Start asks the Seeker for a route from the body to target, and
 * OnPathComplete keeps it unless it has an error. Each FixedUpdate then steers at constant speed
 * toward the current waypoint and moves on once within nextWaypointDistance. Start must run before
 * FixedUpdate, since it sets rb.
 */
using Pathfinding;
using UnityEngine;

/// <summary>
/// Asks the Seeker on this object for a path to target when it starts, then flies along it.
/// </summary>
public class AIScript : MonoBehaviour
{
	private void Start()
	{
		this.rb = base.GetComponent<Rigidbody2D>();
		base.GetComponent<Seeker>().StartPath(this.rb.position, this.target.position, this.OnPathComplete);
	}

	private void OnPathComplete(Path p)
	{
		if (!p.error)
		{
			this.path = p;
			this.currentWaypoint = 0;
		}
	}

	private void FixedUpdate()
	{
		// Before a path arrives, or after the last waypoint, this returns without touching
		// velocity, so the body keeps whatever velocity it last had.
		if (this.path == null || this.currentWaypoint >= this.path.vectorPath.Count)
		{
			return;
		}
		Vector2 direction = ((Vector2)this.path.vectorPath[this.currentWaypoint] - this.rb.position).normalized;
		// With a waypoint at (3, 0), the body at (0, 0) and speed 2, the velocity becomes (2, 0).
		this.rb.velocity = direction * this.speed;
		this.anim.SetBool("Flap", true);
		this.spr.flipX = direction.x < 0f;
		if (Vector2.Distance(this.rb.position, this.path.vectorPath[this.currentWaypoint]) < this.nextWaypointDistance)
		{
			this.currentWaypoint++;
		}
	}

	public Transform target;

	public float speed;

	public float nextWaypointDistance;

	public Animator anim;

	public SpriteRenderer spr;

	private Path path;

	private int currentWaypoint;

	private Rigidbody2D rb;
}
