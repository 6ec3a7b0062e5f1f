// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Color, Mathf, Random): only the
// members that the game's scripts call. Quaternion is plain: it keeps the Euler angles.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);

		public float magnitude => (float)System.Math.Sqrt(this.x * this.x + this.y * this.y);

		/// <summary>
		/// Any nonzero length is normalized here, while Unity gives zero below a length of 1e-5.
		/// </summary>
		public Vector2 normalized => this.magnitude > 0f ? this / this.magnitude : zero;

		public static float Distance(Vector2 a, Vector2 b) => (a - b).magnitude;

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator *(float d, Vector2 a) => a * d;
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public override string ToString() => $"({this.x:F2}, {this.y:F2})";
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public override string ToString() => $"({this.x:F2}, {this.y:F2}, {this.z:F2})";
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;

		/// <summary>
		/// Keeps the angles as given, so eulerAngles can read back negative or above 360, while
		/// Unity reads them back within 0 to 360.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);

		/// <summary>
		/// 1 for zero and positive values, as Unity's.
		/// </summary>
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0 so every run draws the same numbers, while Unity seeds itself randomly at
		/// start.
		/// </summary>
		internal static System.Random generator = new System.Random(0);

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) => generator.Next(min, max);

		public static float value => (float)generator.NextDouble();
	}
}
