// Does the host's part that Unity would: lays out the main menu (level 0) and the first stage
// (level 1) with the objects their scripts look up, runs the frames, and clicks and drags with
// the pointer as a player would. Screen and world points are the same here.
using System;
using UnityEngine;

static class Program {
	/// <summary>
	/// Makes a tk2dButton whose click sends the message to target. The message must name a method
	/// on one of target's scripts: SendMessage calls nothing when no script has it, so a misspelt
	/// name fails silently.
	/// </summary>
	static GameObject Button (string name, GameObject target, string message) {
		GameObject o = new GameObject (name);
		tk2dButton button = o.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		return o;
	}

	/// <summary>
	/// tk2dButton's OnMouseUp is private, and SendMessage reaches it by reflection. It does nothing
	/// while the button is inactive, so the next button can be clicked only once the stage has
	/// shown it. The frame after lets whatever the message scheduled or started begin to run.
	/// </summary>
	static void Click (GameObject button) {
		Console.WriteLine ("click " + button.name);
		button.SendMessage ("OnMouseUp");
		PlayerLoop.Frame ();
	}

	/// <summary>
	/// Presses at the item's own position, makes ten moves and releases. Each move sets the pointer
	/// and sends OnMouseDrag before that step's frame runs, so the item's script reads the new
	/// point in the same step.
	/// </summary>
	static void Drag (GameObject item, Vector3 to) {
		Vector3 from = item.transform.position;
		Input.mousePosition = from;
		item.SendMessage ("OnMouseDown");
		for (int step = 1; step <= 10; step++) {
			// Step k of 10 is k/10 of the way. From (0, 0) to (5, 0), step 5 puts the pointer at
			// (2.5, 0) and step 10 at the target itself.
			Input.mousePosition = new Vector3 (from.x + (to.x - from.x) * step / 10f, from.y + (to.y - from.y) * step / 10f, 0f);
			item.SendMessage ("OnMouseDrag");
			PlayerLoop.Frame ();
		}
		item.SendMessage ("OnMouseUp");
		PlayerLoop.Frame ();
	}

	static void MainMenu (out GameObject play, out GameObject more, out GameObject rate) {
		// Only their names matter here; b1's x scale is printed in Main while the menu runs.
		new GameObject ("arm");
		new GameObject ("b1");
		GameObject menu = new GameObject ("main_menu");
		menu.AddComponent<main_menu> ();
		play = Button ("play", menu, "playtbnaction");
		more = Button ("more", menu, "morebtns");
		rate = Button ("rate", menu, "rateusbtn");
	}

	/// <summary>
	/// Item i sits at (0, 3i) and its Rect at (10, 3i), so the rows never overlap. A 2 by 2 rect at
	/// (10, 3) spans x 9 to 11 and y 2 to 4.
	/// </summary>
	static void FirstStage (string[] ids, out GameObject next, out GameObject ok) {
		for (int i = 0; i < ids.Length; i++) {
			GameObject item = new GameObject ("item" + ids [i]);
			item.transform.position = new Vector3 (0f, i * 3f, 0f);
			item.AddComponent<tk2dSprite> ();
			item.AddComponent<DDrag> ();
			GameObject rect = new GameObject ("Rect" + ids [i]);
			rect.transform.position = new Vector3 (10f, i * 3f, 0f);
			// Rects start see-through; the alpha printed after each drop shows whether the stage
			// lit it.
			rect.AddComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			// The Renderer's size gives the rect its bounds; without it they would shrink to a
			// point.
			rect.AddComponent<Renderer> ().size = new Vector3 (2f, 2f, 0f);
		}
		new GameObject ("starsound").AddComponent<AudioSource> ();
		new GameObject ("starsparticles").AddComponent<ParticleSystem> ();
		GameObject stage = new GameObject ("scene1");
		next = Button ("nextbtn", stage, "nextbtnaction");
		// Hidden until the stage shows it. Its scene1 field is set before that script's first
		// frame runs.
		next.SetActive (false);
		stage.AddComponent<scene1> ().nextbtn = next;
		// Made at scale 0; its scale is printed after Click(next), so any change there shows in
		// the output.
		new GameObject ("nextbtnaction").transform.localScale = new Vector3 (0f, 0f, 0f);
		ok = Button ("ok", stage, "okaction1");
		// A zero-size collider, printed next to the scale above after the next click.
		ok.AddComponent<BoxCollider> ().size = new Vector3 (0f, 0f, 0f);
	}

	static void Main () {
		Console.WriteLine ("level " + Application.loadedLevel + ": main menu");
		MainMenu (out GameObject play, out GameObject more, out GameObject rate);
		// 0.12 s, then four steps of 0.23 s, printing b1's x scale after each so its change over
		// time can be read.
		PlayerLoop.Run (0.12f);
		for (int i = 0; i < 4; i++) {
			PlayerLoop.Run (0.23f);
			Console.WriteLine ("b1 scale x " + GameObject.Find ("b1").transform.localScale.x);
		}
		// more and rate are clicked while the menu is still laid out. play comes last because the
		// first stage is built after it.
		Click (more);
		Click (rate);
		Click (play);

		Console.WriteLine ("level " + Application.loadedLevel + ": first stage");
		string[] ids = { "1", "2", "4", "5", "6" };
		FirstStage (ids, out GameObject next, out GameObject ok);
		// One frame so Start runs on the new DDrag and scene1 scripts before any drag.
		PlayerLoop.Frame ();
		GameObject first = GameObject.Find ("item1");
		// Dropped at (5, 0), outside Rect1's x range of 9 to 11, so this is a miss.
		Drag (first, new Vector3 (5f, 0f, 0f));
		Console.WriteLine ("item1 missed its rect and is back at " + first.transform.position);
		foreach (string id in ids) {
			GameObject rect = GameObject.Find ("Rect" + id);
			// Each item is dropped on its own rect's centre; the counter is read after each drop.
			Drag (GameObject.Find ("item" + id), rect.transform.position);
			Console.WriteLine ("Rect" + id + " lit: alpha " + rect.GetComponent<tk2dSprite> ().color.a + ", count " + GameManager.Instance.counter);
		}
		Console.WriteLine ("next button shown: " + next.activeSelf);
		Click (next);
		Console.WriteLine ("next button scale " + GameObject.Find ("nextbtnaction").transform.localScale.x + ", ok collider size " + ok.GetComponent<BoxCollider> ().size.x);
		Click (ok);
		Console.WriteLine ("level loaded: " + Application.loadedLevel);
		// Fails the run outright when the ok click did not reach level 3.
		if (Application.loadedLevel != 3) throw new Exception ("the first stage did not load level 3");
	}
}
