// Stand-in for the Standard Assets input manager
// (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager), which can't be had here: named
// virtual axes and buttons that the on-screen controls set and the player's control reads.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		private static readonly HashSet<string> buttonsDown = new HashSet<string>();

		public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;

		public static void SetAxis(string name, float value) => axes[name] = value;

		public static void SetAxisZero(string name) => axes[name] = 0f;

		public static void SetButtonDown(string name) => buttonsDown.Add(name);

		/// <summary>
		/// True once after SetButtonDown, then false.
		/// </summary>
		public static bool GetButtonDown(string name) => buttonsDown.Remove(name);

		internal static void Clear()
		{
			axes.Clear();
			buttonsDown.Clear();
		}
	}
}
