// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Not the engine: only the members the game's scripts call, run by
// the frame loop in PlayerLoop.cs that a host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Carried out at the end of the frame; Destroy(null) does nothing.</summary>
		public static void Destroy (Object obj) { Destroy (obj, 0f); }

		/// <summary>Carried out once the delay has passed, at the end of that frame.</summary>
		public static void Destroy (Object obj, float t) {
			if (obj != null) PlayerLoop.ScheduleDestroy (obj, t);
		}

		/// <summary>Calls a method by name, public or not, with no argument or the one given.</summary>
		internal static bool Call (object target, string methodName, object value, bool withValue) {
			for (Type type = target.GetType (); type != null && type != typeof (MonoBehaviour); type = type.BaseType) {
				foreach (MethodInfo method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					int count = method.GetParameters ().Length;
					if (method.Name != methodName || count > 1 || (count == 1 && !withValue)) continue;
					try {
						method.Invoke (target, count == 1 ? new [] { value } : null);
					} catch (TargetInvocationException e) {
						ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
					}
					return true;
				}
			}
			return false;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		readonly Transform ownTransform;
		bool active = true;

		public string tag = "Untagged";

		/// <summary>A new object in the scene, at the origin, active.</summary>
		public GameObject (string name) {
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.gameObject = this;
			PlayerLoop.scene.Add (this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { active = value; }

		/// <summary>Adds the components named by RequireComponent first, as Unity does.</summary>
		public T AddComponent<T> () where T : Component, new() {
			foreach (RequireComponent required in typeof (T).GetCustomAttributes (typeof (RequireComponent), true)) {
				if (FindComponent (required.requiredType) == null) Attach ((Component)Activator.CreateInstance (required.requiredType));
			}
			T component = new T ();
			Attach (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return (T)FindComponent (typeof (T)); }

		Component FindComponent (Type type) {
			return components.Find (c => type.IsInstanceOfType (c));
		}

		void Attach (Component component) {
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null) PlayerLoop.behaviours.Add (behaviour);
		}

		/// <summary>An active object of that name in the scene, else null.</summary>
		public static GameObject Find (string name) {
			return PlayerLoop.scene.Find (o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method on each MonoBehaviour of this object that has it, public or not; does
		/// nothing on an inactive object or where none has it.
		/// </summary>
		public void SendMessage (string methodName) { Send (methodName, null, false); }

		public void SendMessage (string methodName, object value) { Send (methodName, value, true); }

		void Send (string methodName, object value, bool withValue) {
			if (destroyed || !activeInHierarchy) return;
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour && !component.destroyed) Call (component, methodName, value, withValue);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		/// <summary>Calls the method, public or not, once the time has passed.</summary>
		public void Invoke (string methodName, float time) { PlayerLoop.AddInvoke (this, methodName, time); }

		/// <summary>Runs the routine to its first yield at once, the rest in later frames.</summary>
		public void StartCoroutine (IEnumerator routine) { PlayerLoop.StartCoroutine (this, routine); }
	}

	/// <summary>
	/// Position and angles are kept local; the world ones add the parent's (no parent rotation or
	/// scale).
	/// </summary>
	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		/// <summary>Setting it keeps the world position and angles, as Unity does.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 worldPosition = position;
				Vector3 worldAngles = eulerAngles;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = worldPosition;
				eulerAngles = worldAngles;
			}
		}

		public Transform GetChild (int index) { return children [index]; }

		internal IEnumerable<Transform> Children { get { return children.ToArray (); } }
	}
}
