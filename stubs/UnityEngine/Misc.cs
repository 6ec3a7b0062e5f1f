// Stand-in for the rest of the Unity API that the scripts call: Time, Debug, the attributes,
// SpriteRenderer, Sprite (a blank placeholder), Animator, RuntimeAnimatorController, ParticleSystem,
// Camera and CanvasGroup. Nothing is drawn or animated: each keeps the values it is given.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;

		public static float time;

		public static float fixedDeltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class ExecuteInEditMode : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public class TextAreaAttribute : System.Attribute
	{
		public TextAreaAttribute(int minLines, int maxLines)
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;

		public Color color = new Color(1f, 1f, 1f, 1f);

		public bool flipX;
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public RuntimeAnimatorController runtimeAnimatorController;

		public void SetBool(string name, bool value) => this.bools[name] = value;

		public bool GetBool(string name) => this.bools.TryGetValue(name, out bool value) && value;

		public void SetFloat(string name, float value) => this.floats[name] = value;

		public float GetFloat(string name) => this.floats.TryGetValue(name, out float value) ? value : 0f;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			this.isPlaying = true;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>
		/// The Camera on the first active object tagged "MainCamera".
		/// </summary>
		public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera")).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class CanvasGroup : Component
	{
	}
}
