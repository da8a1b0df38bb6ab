// Stand-in for the iTween tweening library: a small working replacement written from the game's
// calls, not the library. Each tween is an iTween component on the tweened object, so the frame
// loop runs it and Destroy or Stop ends it.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutBounce, easeOutElastic, easeInOutCubic, easeInBack }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Rotate, Scale, RotateBy, Punch, Shake }

	static readonly System.Random random = new System.Random ();

	Kind kind;
	Hashtable args;
	Vector3 from;
	Vector3 to;
	Vector3[] path;
	float pathLength;
	float duration;
	float elapsed;
	bool begun;
	bool stopped;

	/// <summary>Pairs of key and value; keys are matched without regard to case.</summary>
	public static Hashtable Hash (params object[] pairs) {
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table [pairs [i]] = pairs [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Move); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Rotate); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, args, Kind.Scale); }
	/// <summary>Adds the amounts in whole turns: 1 is 360 degrees.</summary>
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, args, Kind.RotateBy); }
	/// <summary>Pushes the scale out by the amounts and lets it spring back.</summary>
	public static void PunchScale (GameObject target, Hashtable args) { Launch (target, args, Kind.Punch); }
	/// <summary>Shakes the scale by up to the amounts and settles back.</summary>
	public static void ShakeScale (GameObject target, Hashtable args) { Launch (target, args, Kind.Shake); }

	/// <summary>Ends every tween on the object where it stands.</summary>
	public static void Stop (GameObject target) {
		foreach (Component c in target.components.ToArray ()) {
			iTween tween = c as iTween;
			if (tween == null) continue;
			tween.stopped = true;
			Destroy (tween);
		}
	}

	static void Launch (GameObject target, Hashtable args, Kind kind) {
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	T Option<T> (string key, T otherwise) {
		return args.ContainsKey (key) ? (T)args [key] : otherwise;
	}

	bool Local { get { return Option ("islocal", false); } }

	Vector3 Current {
		get {
			switch (kind) {
			case Kind.Move: return Local ? transform.localPosition : transform.position;
			case Kind.Rotate:
			case Kind.RotateBy: return Local ? transform.localEulerAngles : transform.eulerAngles;
			default: return transform.localScale;
			}
		}
		set {
			switch (kind) {
			case Kind.Move: if (Local) transform.localPosition = value; else transform.position = value; break;
			case Kind.Rotate:
			case Kind.RotateBy: if (Local) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
			default: transform.localScale = value; break;
			}
		}
	}

	/// <summary>Start values are taken when the delay ends.</summary>
	void Begin () {
		from = Current;
		Vector3 amounts = new Vector3 (Number ("x", 0f), Number ("y", 0f), Number ("z", 0f));
		to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		float distance = Distance (from, to);
		if (kind == Kind.Move && args.ContainsKey ("path")) {
			path = (Vector3[])args ["path"];
			distance = 0f;
			Vector3 last = from;
			foreach (Vector3 node in path) {
				distance += Distance (last, node);
				last = node;
			}
			pathLength = distance;
		} else if (kind == Kind.RotateBy) {
			to = new Vector3 (from.x + amounts.x * 360f, from.y + amounts.y * 360f, from.z + amounts.z * 360f);
			distance = Distance (from, to);
		} else if (kind == Kind.Punch || kind == Kind.Shake) {
			to = amounts;
		}
		duration = args.ContainsKey ("speed") ? distance / Number ("speed", 1f) : Number ("time", 1f);
	}

	static float Distance (Vector3 a, Vector3 b) {
		Vector3 d = b - a;
		return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
	}

	void Update () {
		if (stopped) return;
		elapsed += PlayerLoop.deltaTime;
		if (!begun) {
			float delay = Number ("delay", 0f);
			if (elapsed < delay - 1e-4f) return;
			elapsed -= delay;
			begun = true;
			Begin ();
		}
		LoopType loop = Option ("looptype", LoopType.none);
		float phase = duration <= 0f ? 1f : elapsed / duration;
		bool done = loop == LoopType.none && phase >= 1f - 1e-4f;
		float p = done ? 1f : phase - (float)Math.Floor (phase);
		if (loop == LoopType.pingPong && ((int)Math.Floor (phase)) % 2 == 1) p = 1f - p;
		Apply (p);
		if (!done) return;
		stopped = true;
		Destroy (this);
		if (args.ContainsKey ("oncomplete")) {
			GameObject target = Option<GameObject> ("oncompletetarget", gameObject);
			target.SendMessage ((string)args ["oncomplete"]);
		}
	}

	void Apply (float p) {
		float e = Ease (Option ("easetype", EaseType.linear), p);
		float fade = 1f - p;
		switch (kind) {
		case Kind.Punch:
			float push = (float)Math.Sin (p * Math.PI * 4) * fade;
			Current = new Vector3 (from.x + to.x * push, from.y + to.y * push, from.z + to.z * push);
			break;
		case Kind.Shake:
			Current = new Vector3 (from.x + Jolt (to.x) * fade, from.y + Jolt (to.y) * fade, from.z + Jolt (to.z) * fade);
			break;
		default:
			Current = path == null ? Lerp (from, to, e) : AlongPath (e);
			break;
		}
	}

	static float Jolt (float amount) { return amount * (float)(random.NextDouble () * 2 - 1); }

	static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
		return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	/// <summary>The point that far along the line from the start through every node.</summary>
	Vector3 AlongPath (float t) {
		// Moves along straight legs between the nodes, unlike iTween, which runs a curved spline
		// through them.
		float left = pathLength * t;
		Vector3 last = from;
		foreach (Vector3 node in path) {
			float leg = Distance (last, node);
			if (leg > 0f && left <= leg) return Lerp (last, node, left / leg);
			left -= leg;
			last = node;
		}
		return last;
	}

	static float Ease (EaseType type, float t) {
		switch (type) {
		case EaseType.easeInOutCubic:
			return t < 0.5f ? 4f * t * t * t : 1f - (float)Math.Pow (-2f * t + 2f, 3) / 2f;
		case EaseType.easeInBack:
			return 2.70158f * t * t * t - 1.70158f * t * t;
		case EaseType.easeOutElastic:
			if (t <= 0f || t >= 1f) return t;
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
		case EaseType.easeOutBounce:
			if (t < 1f / 2.75f) return 7.5625f * t * t;
			if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		default:
			return t;
		}
	}
}
