// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): only what the game's scripts call, in its plainest working
// form. Unity itself can't be had here; the loop that drives these is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public string tag = "Untagged";

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy => this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return this.components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// This object first, then its children depth first, in order.
		/// </summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = this.components.OfType<T>().ToList();
			foreach (Transform child in this.transform.children)
			{
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			return this.GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = this.transform; t != null; t = t.parent)
			{
				T component = t.gameObject.GetComponent<T>();
				if (component != null)
				{
					return component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls methodName, private or public, on every MonoBehaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Call(behaviour, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.CompareTag(tag));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public override string name
		{
			get => this.gameObject.name;
			set => this.gameObject.name = value;
		}

		public string tag
		{
			get => this.gameObject.tag;
			set => this.gameObject.tag = value;
		}

		public T GetComponent<T>() => this.gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() => this.gameObject.GetComponentInChildren<T>();

		public T[] GetComponentsInChildren<T>() => this.gameObject.GetComponentsInChildren<T>();
	}

	/// <summary>
	/// position is the parent's position plus localPosition; the parent's rotation and scale are not
	/// applied.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Vector3 localPosition;

		public Quaternion rotation;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			get => this.parent == null ? this.localPosition : this.parent.position + this.localPosition;
			set => this.localPosition = this.parent == null ? value : value - this.parent.position;
		}

		public Vector3 eulerAngles
		{
			get => this.rotation.eulerAngles;
			set => this.rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public int childCount => this.children.Count;

		public Transform GetChild(int index) => this.children[index];

		/// <summary>
		/// Keeps the world position, as Unity does by default.
		/// </summary>
		public void SetParent(Transform parent)
		{
			Vector3 world = this.position;
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
			this.position = world;
		}

		public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
		{
			this.position = position;
			this.rotation = rotation;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Declares no member named Start, Update, Reset or Explode: the scripts use those names.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		/// <summary>
		/// Runs the named coroutine at once up to its first yield; Engine.Step resumes it.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			IEnumerator routine = (IEnumerator)Engine.Call(this, methodName, null);
			if (routine.MoveNext())
			{
				Engine.routines.Add((this, routine));
			}
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
