// Stand-in for Unity's 2D physics (Rigidbody2D, the colliders, Collision2D, Physics2D,
// PhysicsMaterial2D, AreaEffector2D). Plain: no gravity and no collision detection. Engine.Step
// moves each body by its velocity; the host sends the trigger and collision messages.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public float angularVelocity;

		public float angularDrag;

		public bool isKinematic;

		public float mass = 1f;

		public Vector2 position
		{
			get => this.transform.position;
			set => this.transform.position = value;
		}

		/// <summary>
		/// A force over one physics step: velocity grows by force / mass * fixedDeltaTime.
		/// </summary>
		public void AddForce(Vector2 force)
		{
			if (!this.isKinematic)
			{
				this.velocity += force / this.mass * Time.fixedDeltaTime;
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		public PhysicsMaterial2D sharedMaterial;
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class EdgeCollider2D : Collider2D
	{
	}

	public class Collision2D
	{
		public Collision2D(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class PhysicsMaterial2D : Object
	{
	}

	public class AreaEffector2D : Behaviour
	{
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			(int, int) pair = (System.Math.Min(layer1, layer2), System.Math.Max(layer1, layer2));
			if (ignore)
			{
				ignored.Add(pair);
			}
			else
			{
				ignored.Remove(pair);
			}
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignored.Contains((System.Math.Min(layer1, layer2), System.Math.Max(layer1, layer2)));
		}
	}
}
