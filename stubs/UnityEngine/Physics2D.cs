// Stand-in for the Unity engine's 2D physics: boxes and bodies, as the scripts in src/ use them.
namespace UnityEngine
{
	public abstract class Collider2D : Component
	{
		public Vector2 offset;

		internal abstract Rect Bounds();

		public bool OverlapPoint(Vector2 point) => Bounds().Contains(point);

		internal bool Overlaps(Collider2D other) => Bounds().Overlaps(other.Bounds());
	}

	// A box of this size around its object's position, moved by the offset.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Rect Bounds()
		{
			var centre = new Vector2(transform.position.x + offset.x, transform.position.y + offset.y);
			return new Rect(centre.x - size.x / 2, centre.y - size.y / 2, size.x, size.y);
		}
	}

	public class Rigidbody2D : Component
	{
		// The physics step over which a force acts; the body's mass is 1.
		const float step = 0.02f;

		public Vector2 velocity;

		// The force, acting for one step on a body of mass 1, becomes velocity: 500 gives 10 units a
		// second. The frame loop moves the body by its velocity; there is no gravity.
		public void AddForce(Vector2 force) => velocity = velocity + force * step;
	}
}
