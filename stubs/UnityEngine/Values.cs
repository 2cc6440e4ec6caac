// Stand-in for the Unity engine: the value types that the scripts in src/ use.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		// A Vector2 assigned where a Vector3 is wanted keeps z at 0.
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// Rotations are only handed from one object to its copies here, never applied.
	public struct Quaternion
	{
		public float x, y, z, w;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point) =>
			point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public bool Overlaps(Rect other) =>
			other.x < x + width && x < other.x + other.width && other.y < y + height && y < other.y + other.height;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color yellow => new Color(1, 1, 0, 1);
		public static Color cyan => new Color(0, 1, 1, 1);
	}
}
