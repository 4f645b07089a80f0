// Stands in for the Unity engine: objects, components and behaviours, as far as the scripts use them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>An active copy named "name(Clone)", with the same tag and a copy of each component.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.components.Clear();
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour) {
					behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		/// <summary>A repeatRate of 0 calls the method once.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.timers.Add(new Engine.Timer { target = this, method = methodName, time = time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			Engine.timers.RemoveAll(timer => timer.target == this && timer.method == methodName);
		}

		/// <summary>Calls the method of that name, private ones too, if this script has it.</summary>
		internal void Send(string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();
		private bool active = true;

		/// <summary>The new object joins the scene that is loaded.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>Active, and so is every parent.</summary>
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		internal void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
				behaviour.Send(methodName, value);
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Transform parent;

		public void Translate(float x, float y, float z) {
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}
}
