using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Does Unity's part for the tests: a fresh level, the named objects a stage looks up, frames, and
/// the pointer. Screen and world points are the same here.
/// </summary>
static class Host {
	/// <summary>Unloads what is there, loads the level and starts the shared state afresh.</summary>
	public static void Level (int level) {
		Application.LoadLevel (level);
		PlayerLoop.Frame ();
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
	}

	public static GameObject Make (string name, float x = 0f, float y = 0f) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0f);
		return o;
	}

	/// <summary>An object with a sprite whose collection holds the names given.</summary>
	public static tk2dSprite Sprite (string name, float x = 0f, float y = 0f, params string[] names) {
		tk2dSprite sprite = Make (name, x, y).AddComponent<tk2dSprite> ();
		sprite.Collection = new tk2dSpriteCollectionData ();
		sprite.Collection.spriteNames.Add ("start");
		sprite.Collection.spriteNames.AddRange (names);
		return sprite;
	}

	/// <summary>A draggable item, as the stage lays it out.</summary>
	public static GameObject Item (string name, float x = 0f, float y = 0f, params string[] names) {
		GameObject o = Sprite (name, x, y, names).gameObject;
		o.AddComponent<DDrag> ();
		return o;
	}

	/// <summary>A drop area: a clear sprite with a drawn box of that size.</summary>
	public static GameObject Rect (string name, float x, float y, float size = 2f) {
		tk2dSprite sprite = Sprite (name, x, y);
		sprite.color = new Color (1f, 1f, 1f, 0f);
		sprite.gameObject.AddComponent<Renderer> ().size = new Vector3 (size, size, 0f);
		return sprite.gameObject;
	}

	public static AudioSource Sound (string name) { return Make (name).AddComponent<AudioSource> (); }
	public static ParticleSystem Particles (string name) { return Make (name).AddComponent<ParticleSystem> (); }

	public static tk2dButton Button (string name, GameObject target, string message) {
		tk2dButton button = Make (name).AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		return button;
	}

	public static void Click (Component button) { button.gameObject.SendMessage ("OnMouseUp"); }

	/// <summary>Clicks a button of the stage that sends that message to the target.</summary>
	public static void Tap (Component target, string message) {
		tk2dButton button = Button (message, target.gameObject, message);
		Click (button);
		Object.Destroy (button.gameObject);
	}

	public static void Press (GameObject o, float x, float y) {
		Input.mousePosition = new Vector3 (x, y, 0f);
		o.SendMessage ("OnMouseDown");
	}

	/// <summary>Holds the pointer at that point for the frames given.</summary>
	public static void Drag (GameObject o, float x, float y, int frames = 1) {
		Input.mousePosition = new Vector3 (x, y, 0f);
		for (int i = 0; i < frames; i++) {
			o.SendMessage ("OnMouseDrag");
			PlayerLoop.Frame ();
		}
	}

	public static void Release (GameObject o) {
		o.SendMessage ("OnMouseUp");
		PlayerLoop.Frame ();
	}

	/// <summary>Press where the object is, drag to the point, release there.</summary>
	public static void DragTo (GameObject o, float x, float y) {
		Press (o, o.transform.position.x, o.transform.position.y);
		Drag (o, x, y);
		Release (o);
	}

	public static float Alpha (string name) { return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a; }
	public static bool Playing (string name) {
		GameObject o = GameObject.Find (name);
		return o.GetComponent<AudioSource> () != null ? o.GetComponent<AudioSource> ().isPlaying : o.GetComponent<ParticleSystem> ().isPlaying;
	}
}
