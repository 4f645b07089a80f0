// Stands in for the Unity engine: the screen, the orthographic camera, the mouse and the clock.
using System.Linq;

namespace UnityEngine {
	public static class Screen {
		public const int width = 1280;
		public const int height = 720;
	}

	/// <summary>Orthographic, 5 world units from the middle of the screen to its top edge.</summary>
	public class Camera : Component {
		private const float pixelsPerUnit = Screen.height / 10f;

		public static Camera main { get { return Engine.Active<Camera>().FirstOrDefault(); } }

		public Vector3 ScreenToWorldPoint(Vector3 pixel) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (pixel.x - Screen.width / 2) / pixelsPerUnit, c.y + (pixel.y - Screen.height / 2) / pixelsPerUnit, c.z + pixel.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point) {
			Vector3 c = transform.position;
			return new Vector3((point.x - c.x) * pixelsPerUnit + Screen.width / 2, (point.y - c.y) * pixelsPerUnit + Screen.height / 2, point.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 pixel) {
			return new Ray { origin = ScreenToWorldPoint(new Vector3(pixel.x, pixel.y, 0)) };
		}
	}

	/// <summary>A tap holds the button down in one frame and lets it up in the next.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool down, up;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && up;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.frameTime * timeScale; } }
	}
}
