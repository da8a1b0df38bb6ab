// Stand-in for the Unity engine's frame loop. A host lays out the scene, then drives it with
// Frame or Run; each frame is 1/60 s of game time: Start, Update, due Invokes, due coroutines,
// then that frame's Destroys. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public static class PlayerLoop {
		/// <summary>
		/// Every frame is a fixed 1/60 s here, unlike Unity, where the frame time is measured.
		/// </summary>
		public const float deltaTime = 1f / 60f;
		const double Slack = 1e-5;

		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static readonly List<Pending> invokes = new List<Pending> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Pending> destroys = new List<Pending> ();

		/// <summary>Game time in seconds.</summary>
		internal static double time { get; private set; }

		class Pending {
			public double due;
			public MonoBehaviour owner;
			public string methodName;
			public Object target;
		}

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}

		/// <summary>Runs frames until this much game time has passed.</summary>
		public static void Run (float seconds) {
			double end = time + seconds - Slack;
			while (time < end) Frame ();
		}

		public static void Frame () {
			time += deltaTime;
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours [i];
				if (!b.started && Live (b) && b.enabled) {
					b.started = true;
					Object.Call (b, "Start", null, false);
				}
			}
			int count = behaviours.Count;
			for (int i = 0; i < count; i++) {
				MonoBehaviour b = behaviours [i];
				if (b.started && Live (b) && b.enabled) Object.Call (b, "Update", null, false);
			}
			foreach (Pending p in Due (invokes)) {
				if (!p.owner.destroyed) Object.Call (p.owner, p.methodName, null, false);
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (r.due <= time + Slack) {
					routines.Remove (r);
					Step (r);
				}
			}
			foreach (Pending p in Due (destroys)) DestroyNow (p.target);
			behaviours.RemoveAll (b => b.destroyed);
		}

		static bool Live (MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

		static List<Pending> Due (List<Pending> list) {
			List<Pending> due = list.FindAll (p => p.due <= time + Slack);
			list.RemoveAll (due.Contains);
			return due;
		}

		internal static void AddInvoke (MonoBehaviour owner, string methodName, float delay) {
			invokes.Add (new Pending { due = time + delay, owner = owner, methodName = methodName });
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Step (new Routine { owner = owner, body = body });
		}

		static void Step (Routine r) {
			if (!r.body.MoveNext ()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			// Anything yielded other than WaitForSeconds resumes on the next frame. That includes
			// a nested coroutine, which Unity would wait on until it ends.
			r.due = time + (wait == null ? deltaTime : wait.seconds);
			routines.Add (r);
		}

		internal static void ScheduleDestroy (Object target, float delay) {
			destroys.Add (new Pending { due = time + delay, target = target });
		}

		/// <summary>Every object now in the scene goes at the end of the frame.</summary>
		internal static void UnloadScene () {
			// Unlike Unity, no objects of the new level are built afterwards: the host lays out
			// the next scene itself.
			foreach (GameObject o in scene) ScheduleDestroy (o, 0f);
		}

		static void DestroyNow (Object target) {
			if (target.destroyed) return;
			target.destroyed = true;
			Component component = target as Component;
			if (component != null) {
				component.gameObject.components.Remove (component);
				return;
			}
			GameObject o = (GameObject)target;
			foreach (Component c in o.components) c.destroyed = true;
			foreach (Transform child in o.transform.Children) DestroyNow (child.gameObject);
			o.transform.parent = null;
			scene.Remove (o);
		}
	}
}
