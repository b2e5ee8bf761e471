// Stand-in for Unity's Vector3, Quaternion, Matrix4x4 and Rect: the members the scripts call, and
// the point mapping the stand-in's GUI needs.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero => new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	// Translation and scale only: the scripts build it with Quaternion.identity.
	public struct Matrix4x4
	{
		Vector3 position, scale;
		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
		public Vector3 MultiplyPoint(Vector3 p) => new Vector3(p.x * scale.x + position.x, p.y * scale.y + position.y, p.z * scale.z + position.z);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}
}
