// Stand-in of the Unity engine's 2D physics (UnityEngine), not Unity's code: colliders, bodies and
// the two queries the game makes. Nothing is simulated: the start delivers contacts, and a body keeps
// the velocity it is given.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;

		// A force acts for one physics step on a body of mass 1.
		public void AddForce(Vector2 force) { velocity = velocity + force * Time.fixedDeltaTime; }
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset;
		internal virtual float Distance(Vector2 point) { return float.PositiveInfinity; }
		internal Vector2 Center() { return (Vector2)transform.position + new Vector2(offset.x * transform.localScale.x, offset.y * transform.localScale.y); }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override float Distance(Vector2 point)
		{
			var c = Center();
			var dx = Math.Max(0, Math.Abs(point.x - c.x) - Math.Abs(size.x * transform.localScale.x) / 2);
			var dy = Math.Max(0, Math.Abs(point.y - c.y) - Math.Abs(size.y * transform.localScale.y) / 2);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override float Distance(Vector2 point)
		{
			var c = Center();
			var d = (float)Math.Sqrt((point.x - c.x) * (point.x - c.x) + (point.y - c.y) * (point.y - c.y));
			return Math.Max(0, d - radius * Math.Abs(transform.localScale.x));
		}
	}

	public class PolygonCollider2D : Collider2D { }

	public class Collision2D
	{
		public Collider2D collider;
		public Collision2D(Collider2D collider) { this.collider = collider; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		static Collider2D[] Colliders(int layerMask)
		{
			return Engine.objects.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany(g => g.components).OfType<Collider2D>().Where(c => c.enabled).ToArray();
		}

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return Colliders(layerMask).FirstOrDefault(c => c.Distance(point) <= radius);
		}

		// A distance of 0 tests the point itself; a longer ray is tested at 21 points along it.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
			var colliders = Colliders(layerMask);
			for (int i = 0; i <= 20; i++)
			{
				var p = origin + direction * (distance * i / 20 / length);
				var hit = colliders.FirstOrDefault(c => c.Distance(p) == 0);
				if (hit != null) return new RaycastHit2D { collider = hit };
				if (distance == 0) break;
			}
			return new RaycastHit2D();
		}
	}
}
