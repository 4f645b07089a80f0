// Stands in for the Unity engine: boxes that taps hit, boxes that trigger each other, and bodies that fall or fly.
using System;

namespace UnityEngine {
	/// <summary>A box around the object's position that taps can hit.</summary>
	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	/// <summary>A box around the object's position that sends OnTriggerEnter2D; taps never hit it.</summary>
	public class Collider2D : Component {
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
		}
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector3 velocity;
		public float gravityScale = 1;
	}

	public static class Physics {
		/// <summary>Hits the active Collider under the ray's origin that stands nearest the camera.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			foreach (Collider box in Engine.Active<Collider>()) {
				Vector3 p = box.transform.position;
				if (Math.Abs(ray.origin.x - p.x) * 2 <= box.size.x && Math.Abs(ray.origin.y - p.y) * 2 <= box.size.y
					&& (hit.collider == null || p.z < hit.collider.transform.position.z)) {
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}
}
