// Stand-in for the Unity player loop. This class is the stand-in's own, not Unity's API: the host
// (the example, the tests) builds a scene with `new GameObject`, sends the physics messages with
// SendMessage, and plays frames with Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due;
			// 0 for a single Invoke.
			public float rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();

		internal static readonly List<Invocation> invokes = new List<Invocation>();

		/// <summary>
		/// Plays one frame: Awake, Start, FixedUpdate, bodies move, Update, coroutines, invokes.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			// A coroutine started during this frame has run to its first yield already.
			List<(MonoBehaviour owner, IEnumerator routine)> resuming = routines.ToList();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
			{
				behaviour.awoken = true;
				Call(behaviour, "Awake", null);
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
			{
				if (Alive(behaviour))
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
			Send("FixedUpdate");
			foreach (Rigidbody2D body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody2D>()).ToList())
			{
				body.transform.position = body.transform.position + (Vector3)(body.velocity * deltaTime);
			}
			Send("Update");
			foreach ((MonoBehaviour owner, IEnumerator routine) entry in resuming)
			{
				if (!entry.owner.gameObject.activeInHierarchy || !entry.routine.MoveNext())
				{
					routines.Remove(entry);
				}
			}
			foreach (Invocation invocation in invokes.Where(i => i.due <= Time.time).ToList())
			{
				if (invocation.rate > 0f)
				{
					invocation.due += invocation.rate;
				}
				else
				{
					invokes.Remove(invocation);
				}
				if (Alive(invocation.owner))
				{
					Call(invocation.owner, invocation.method, null);
				}
			}
		}

		/// <summary>
		/// Empties the scene and resets time, input and the other static state.
		/// </summary>
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Physics2D.ignored.Clear();
			CrossPlatformInputManager.Clear();
			Random.generator = new System.Random(0);
		}

		/// <summary>
		/// Calls methodName, private or public, on the behaviour if it has it; value is passed to a
		/// method that takes one argument.
		/// </summary>
		internal static object Call(MonoBehaviour behaviour, string methodName, object value)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return null;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		private static bool Alive(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		private static void Send(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (Alive(behaviour))
				{
					Call(behaviour, message, null);
				}
			}
		}
	}
}
