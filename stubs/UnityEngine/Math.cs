// Stands in for the Unity engine: the value types and random numbers that the scripts use.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion {
	}

	/// <summary>From the camera straight into the scene, along z.</summary>
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height) {
		}
	}

	public static class Random {
		private static System.Random generator = new System.Random();

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) {
			return min + (max - min) * generator.Next(0x1000001) / 0x1000000;
		}

		/// <summary>The maximum excluded.</summary>
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
