// Stand-in for the Unity engine, not Unity itself: the 2D colliders and the point test that the
// game's touch and drag scripts use, on x and y only.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Bounds bounds
		{
			get { return new Bounds(transform.position, extent); }
		}

		internal virtual Vector3 extent
		{
			get { return new Vector3(0, 0, 0); }
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector3 extent
		{
			get { return size; }
		}
	}

	public struct Bounds
	{
		Vector3 center;
		Vector3 size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Intersects(Bounds bounds)
		{
			return System.Math.Abs(center.x - bounds.center.x) * 2 <= size.x + bounds.size.x
				&& System.Math.Abs(center.y - bounds.center.y) * 2 <= size.y + bounds.size.y;
		}

		internal bool Contains(Vector2 point)
		{
			return System.Math.Abs(center.x - point.x) * 2 <= size.x && System.Math.Abs(center.y - point.y) * 2 <= size.y;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			LayerMask mask;
			mask.value = value;
			return mask;
		}
	}

	public class Physics2D
	{
		/// <summary>
		/// The first enabled collider, on an active object of a layer in the mask, that holds the point.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point, int layerMask = -1)
		{
			foreach (GameObject o in Host.scene)
			{
				Collider2D c = o.collider2D;
				if (c != null && c.enabled && o.activeInHierarchy && (layerMask & 1 << o.layer) != 0 && c.bounds.Contains(point))
				{
					return c;
				}
			}
			return null;
		}
	}
}
