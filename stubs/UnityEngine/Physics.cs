// Stand-in for the Unity engine: 2D colliders as boxes around their objects, rigidbodies, taps and the ray that finds what was tapped.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		/// <summary>The box's size before the object's scale.</summary>
		public Vector2 size = new Vector2(1f, 1f);

		internal Vector2 HalfSize => new Vector2(Math.Abs(size.x * transform.lossyScale.x) / 2f, Math.Abs(size.y * transform.lossyScale.y) / 2f);
		internal bool Live => !destroyed && enabled && gameObject.activeInHierarchy;

		internal bool Contains(Vector3 point) =>
			Math.Abs(point.x - transform.position.x) <= HalfSize.x && Math.Abs(point.y - transform.position.y) <= HalfSize.y;

		internal bool Overlaps(Collider2D other) =>
			Math.Abs(other.transform.position.x - transform.position.x) <= HalfSize.x + other.HalfSize.x &&
			Math.Abs(other.transform.position.y - transform.position.y) <= HalfSize.y + other.HalfSize.y;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>The live collider under the ray's origin nearest the camera (the later one on a tie); else a hit with no collider.</summary>
		public static RaycastHit2D GetRayIntersection(Ray ray) => new RaycastHit2D
		{
			collider = Engine.Colliders().Where(c => c.Contains(ray.origin)).Reverse().OrderBy(c => c.transform.position.z).FirstOrDefault()
		};
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool tapped;

		/// <summary>True during the one frame in which the host taps.</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && tapped;
	}
}
