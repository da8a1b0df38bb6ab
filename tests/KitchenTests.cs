/*
 * Runs one kitchen layout through scene2 on level 2 and scene7 on level 7. Kitchen builds the
 * named objects and returns tray plus tool1 to tool7 by index, Fill hands them to the stage, and
 * Pour drops a tool on Rect and waits out what follows. The chain tests pour the tools in order,
 * each step relying on the one before, and end in one more interstitial request and a level load.
 * The cleaning tests build a separate level 7 with the stage disabled and scrub items over the
 * Rect boxes.
 */
using UnityEngine;
using Xunit;

public class KitchenTests {
	/// <summary>
	/// What scene2 and scene7 both look up: tools left, the bowl's Rect right, the pours, the
	/// batter layers, and the mixers on a hidden tray.
	/// </summary>
	static GameObject[] Kitchen (int level) {
		Host.Level (level);
		Host.Make ("a1");
		GameObject[] tools = new GameObject [8];
		// tools[i] sits at y = 3i, so tool1 is at (0, 3) and tool7 at (0, 21), all away from Rect
		// at (10, 0). Each collection is start, broke egg, egg, for ids 0, 1 and 2.
		for (int i = 1; i <= 7; i++) tools [i] = Host.Sprite ("tool" + i, 0f, i * 3f, "broke egg", "egg").gameObject;
		tools [0] = Host.Make ("tray");
		// tray, tool6 and tool7 start inactive. GameObject.Find cannot see inactive objects, so
		// the stage gets them through Fill rather than by name.
		foreach (int i in new[] { 0, 6, 7 }) tools [i].SetActive (false);
		foreach (string name in new[] { "t2", "t21", "m1", "w1", "starsparticles12", "particles" }) Host.Particles (name);
		foreach (string name in new[] { "saltsound", "pouringsound", "eggbreak", "starsound1", "particles2" }) Host.Sound (name);
		// l1, l2, nextbtnaction and the ok box start at size zero, and l3 with alpha 0, so each
		// later growth or appearance comes from the stage.
		foreach (string name in new[] { "l1", "l2" }) Host.Sprite (name).transform.localScale = new Vector3 (0f, 0f, 0f);
		Host.Sprite ("l3").color = new Color (1f, 1f, 1f, 0f);
		Host.Make ("bowl").AddComponent<BoxCollider2D> ().enabled = false;
		Host.Rect ("Rect", 10f, 0f);
		Host.Make ("nextbtnaction").transform.localScale = new Vector3 (0f, 0f, 0f);
		Host.Make ("ok").AddComponent<BoxCollider> ().size = new Vector3 (0f, 0f, 0f);
		return tools;
	}

	/// <summary>
	/// dynamic lets one filler set the same-named fields on both scene2 and scene7.
	/// </summary>
	static void Fill (dynamic stage, GameObject[] tools) {
		stage.a1 = GameObject.Find ("a1");
		stage.a1.SetActive (false);
		stage.tray = tools [0];
		stage.tool1 = tools [1];
		stage.tool2 = tools [2];
		stage.tool3 = tools [3];
		stage.tool4 = tools [4];
		stage.tool5 = tools [5];
		stage.tool6 = tools [6];
		stage.tool7 = tools [7];
	}

	/// <summary>Drops the tool in the bowl and waits out its pour and the next tool's arming.</summary>
	static void Pour (GameObject tool) {
		Assert.NotNull (tool.GetComponent<DDrag> ());
		// DragTo presses at the tool's own spot, so the drop lands at (10, 0) on Rect; DDrag must
		// be gone right after.
		Host.DragTo (tool, 10f, 0f);
		Assert.Null (tool.GetComponent<DDrag> ());
		// GameObject.Find also misses inactive objects, so this check holds whether the tool was
		// destroyed or only deactivated.
		PlayerLoop.Run (5.8f);
		Assert.Null (GameObject.Find (tool.name));
	}

	static scene2 KitchenChain (out GameObject[] tools) {
		tools = Kitchen (2);
		scene2 stage = Host.Make ("scene2").AddComponent<scene2> ();
		Fill (stage, tools);
		// tool4's button starts disabled and aimed at the stage's tool4action; the chain test
		// expects it enabled once tool3 has poured.
		tools [4].AddComponent<tk2dButton> ().enabled = false;
		tools [4].GetComponent<tk2dButton> ().targetObject = stage.gameObject;
		tools [4].GetComponent<tk2dButton> ().messageName = "tool4action";
		iTweenPath path = Host.Make ("eggpath").AddComponent<iTweenPath> ();
		path.pathName = "path";
		path.nodes.Add (new Vector3 (5f, 8f, 0f));
		path.nodes.Add (new Vector3 (10f, 1f, 0f));
		// One frame, so the stage's Start has run before the test drives it.
		PlayerLoop.Frame ();
		return stage;
	}

	[Fact]
	public void KitchenChainRunsFromTool1ToTheMixers () {
		scene2 stage = KitchenChain (out GameObject[] tools);
		Host.DragTo (tools [1], 10f, 0f);
		Assert.Equal (-1.435212f, tools [1].transform.localPosition.y);
		Assert.Equal (1.3f, tools [1].transform.localScale.x);
		PlayerLoop.Run (1.1f);

		Host.DragTo (tools [2], 10f, 0f);
		PlayerLoop.Run (1.1f);
		Assert.True (Host.Playing ("t2") && Host.Playing ("saltsound"));
		Assert.NotNull (tools [2].GetComponent<DownArrowEffect> ());
		PlayerLoop.Run (3.8f);
		Assert.False (Host.Playing ("t2"));
		Assert.Null (GameObject.Find ("tool2"));
		PlayerLoop.Run (1f);

		Pour (tools [3]);
		Assert.Equal (1f, GameObject.Find ("l1").transform.localScale.x);
		tk2dButton egg = tools [4].GetComponent<tk2dButton> ();
		Assert.True (egg.enabled);
		Host.Click (egg);
		// 1.1 s after the click the sprite is at id 1, broke egg, and 0.2 s later at id 2, egg.
		PlayerLoop.Run (1.1f);
		Assert.True (Host.Playing ("eggbreak"));
		Assert.Equal (1, tools [4].GetComponent<tk2dSprite> ().spriteId);
		PlayerLoop.Run (0.2f);
		Assert.Equal (2, tools [4].GetComponent<tk2dSprite> ().spriteId);
		PlayerLoop.Run (1f);

		Pour (tools [5]);
		Assert.True (tools [0].activeSelf && tools [6].activeSelf && tools [7].activeSelf);
		Assert.True (GameObject.Find ("bowl").GetComponent<BoxCollider2D> ().enabled);

		// The mixers' tweens are stopped and tool7 is given tool6's still scale, so any change
		// after spinings is a difference from that baseline. Over 30 frames tool6 must move by
		// more than 0.001 while tool7 stays put.
		iTween.Stop (tools [6]);
		iTween.Stop (tools [7]);
		Vector3 still = tools [6].transform.localScale;
		tools [7].transform.localScale = still;
		GameManager.Instance.check1 = true;
		stage.spinings ();
		float shaken = 0f;
		for (int i = 0; i < 30; i++) {
			PlayerLoop.Frame ();
			shaken = System.Math.Max (shaken, System.Math.Abs (tools [6].transform.localScale.x - still.x));
		}
		Assert.True (shaken > 0.001f);
		Assert.Equal (still.x, tools [7].transform.localScale.x);
		PlayerLoop.Run (3f);
		Assert.True (Host.Alpha ("l1") < 1f && Host.Alpha ("tool4") < 1f);
		Assert.True (Host.Alpha ("l3") > 0f);
		// The count is read just before the last 3.5 s, so exactly one request must come with
		// check7 and the load of level 4.
		int interstitials = AdManager.Instance.interstitialRequests;
		PlayerLoop.Run (3.5f);
		Assert.True (GameManager.Instance.check7);
		Assert.False (tools [6].activeSelf);
		Assert.Equal (interstitials + 1, AdManager.Instance.interstitialRequests);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void ColouringStopsOnceCheck7IsSet () {
		scene2 stage = KitchenChain (out GameObject[] tools);
		stage.spinings ();
		PlayerLoop.Run (1f);
		float faded = Host.Alpha ("l1");
		Assert.True (faded < 1f);
		// The baseline is read 0.6 s after check7 is set, not at once. The test only needs l1's
		// alpha to have stopped changing by then and to hold over the next second.
		GameManager.Instance.check7 = true;
		PlayerLoop.Run (0.6f);
		faded = Host.Alpha ("l1");
		PlayerLoop.Run (1f);
		Assert.Equal (faded, Host.Alpha ("l1"));
	}

	[Fact]
	public void Level7Chain () {
		GameObject[] tools = Kitchen (7);
		// Test7 is set after Kitchen, since Host.Level resets GameManager.
		GameManager.Instance.Test7 = true;
		scene7 stage = Host.Make ("scene7").AddComponent<scene7> ();
		Fill (stage, tools);
		GameObject[] choices = new GameObject [7];
		// b1 to b6 start inactive, and layers1 to layers6 at zero scale, each with an animator.
		// Only b2 is active after the first frame, and later only layers2 grows and plays.
		for (int i = 1; i <= 6; i++) {
			choices [i] = Host.Make ("b" + i);
			choices [i].SetActive (false);
			GameObject layer = Host.Make ("layers" + i);
			layer.transform.localScale = new Vector3 (0f, 0f, 0f);
			layer.AddComponent<tk2dSpriteAnimator> ();
		}
		stage.b1 = choices [1]; stage.b2 = choices [2]; stage.b3 = choices [3];
		stage.b4 = choices [4]; stage.b5 = choices [5]; stage.b6 = choices [6];
		tk2dButton ok = Host.Button ("okbutton", stage.gameObject, "okaction1");
		PlayerLoop.Frame ();
		Assert.True (choices [2].activeSelf);
		Assert.False (choices [1].activeSelf);

		Host.DragTo (tools [1], 10f, 0f);
		Assert.Equal (0.4120723f, tools [1].transform.localPosition.x);
		Assert.True (Host.Playing ("t2"));
		PlayerLoop.Run (5.8f);
		Assert.Null (GameObject.Find ("tool1"));
		// On this level tool4 takes no step; tools 2, 3 and 5 pour in turn.
		Pour (tools [2]);
		Assert.False (Host.Playing ("t21"));
		Pour (tools [3]);
		Assert.True (Host.Playing ("starsparticles12"));
		Pour (tools [5]);
		Assert.True (tools [6].activeSelf && tools [7].activeSelf);
		Assert.True (GameObject.Find ("bowl").GetComponent<BoxCollider2D> ().enabled);

		stage.spinings ();
		PlayerLoop.Run (3f);
		Assert.True (GameObject.Find ("layers2").transform.localScale.x > 0.5f);
		Assert.True (GameObject.Find ("layers2").GetComponent<tk2dSpriteAnimator> ().Playing);
		Assert.False (GameObject.Find ("layers1").GetComponent<tk2dSpriteAnimator> ().Playing);
		Assert.Equal (0f, GameObject.Find ("layers1").transform.localScale.x);
		PlayerLoop.Run (4.1f);
		Assert.Equal (1f, GameObject.Find ("nextbtnaction").transform.localScale.x);
		Assert.Equal (1f, GameObject.Find ("ok").GetComponent<BoxCollider> ().size.x);
		// The count is read just before the ok click, which must add exactly one request and load
		// level 8.
		int interstitials = AdManager.Instance.interstitialRequests;
		Host.Click (ok);
		Assert.Equal (interstitials + 1, AdManager.Instance.interstitialRequests);
		Assert.Equal (8, Application.loadedLevel);
	}

	/// <summary>The cleaning of level 7: the bowl's Rect, and Rect1 and Rect2 for the trims.</summary>
	static void Cleaning () {
		Host.Level (7);
		// Rect at x 10 takes the bowl and the scrubbing tools; Rect1 at x 20 and Rect2 at x 30
		// take tool8.
		Host.Rect ("Rect", 10f, 0f);
		Host.Rect ("Rect1", 20f, 0f);
		Host.Rect ("Rect2", 30f, 0f);
		foreach (string name in new[] { "bowl", "bowl2", "tool2", "tool21", "tool3", "tool8" }) Host.Item (name);
		GameObject.Find ("tool8").AddComponent<tk2dSpriteAnimator> ();
		foreach (string name in new[] { "Arrow", "colour1", "mud", "colour2", "mud1", "bg1", "stop12", "h1", "h2" }) Host.Sprite (name);
		foreach (string name in new[] { "brushsound", "brushsound1", "twisorsound" }) Host.Sound (name);
		foreach (string name in new[] { "tool2particles", "hairparticles" }) Host.Particles (name);
		scene7 stage = Host.Make ("scene7").AddComponent<scene7> ();
		// Disabled, so Unity calls neither its Start nor its Update.
		stage.enabled = false;
		stage.a1 = Host.Make ("a1");
	}

	/// <summary>
	/// Presses at the origin, then holds the pointer at (x, 0) for the given number of frames, one
	/// OnMouseDrag each.
	/// </summary>
	static void Scrub (string tool, float x, int frames) {
		GameObject o = GameObject.Find (tool);
		Host.Press (o, 0f, 0f);
		Host.Drag (o, x, 0f, frames);
	}

	[Fact]
	public void Level7Cleaning () {
		Cleaning ();
		GameObject bowl = GameObject.Find ("bowl");
		Host.DragTo (bowl, 10f, 0f);
		Assert.Equal (0f, Host.Alpha ("Arrow"));
		Assert.Equal (-1.798416f, bowl.transform.localPosition.y);

		// 20 frames on Rect start the brush and lower mud below 0.1; 170 more, 190 in all, clear
		// colour1 and set check1.
		Scrub ("bowl2", 10f, 20);
		Assert.True (Host.Playing ("brushsound") && Host.Playing ("tool2particles"));
		Assert.True (Host.Alpha ("mud") < 0.1f);
		Host.Drag (GameObject.Find ("bowl2"), 10f, 0f, 170);
		Assert.Equal (0f, Host.Alpha ("colour1"));
		Assert.True (GameManager.Instance.check1);
		Assert.False (Host.Playing ("brushsound") || Host.Playing ("tool2particles"));
		Assert.Null (GameObject.Find ("bowl2").GetComponent<DDrag> ());

		// 190 frames also clear colour2, but tool21 keeps its DDrag, only disabled.
		Scrub ("tool21", 10f, 190);
		Assert.Equal (0f, Host.Alpha ("colour2"));
		Assert.True (GameManager.Instance.check15);
		Assert.False (GameObject.Find ("tool21").GetComponent<DDrag> ().enabled);

		// One frame at x 5, off every box, starts tool8's animation; 20 frames on Rect1 then clear
		// h2.
		Scrub ("tool8", 5f, 1);
		Assert.True (GameObject.Find ("tool8").GetComponent<tk2dSpriteAnimator> ().Playing);
		Host.Drag (GameObject.Find ("tool8"), 20f, 0f, 20);
		Assert.Equal (0f, Host.Alpha ("h2"));
		Assert.True (GameManager.Instance.check13);
		Assert.True (Host.Playing ("hairparticles"));

		// Both flags are preset true. After 185 frames the sum of two alphas, each at least 0, is
		// 0, so bg1 and stop12 are both clear, and check16 is back to false.
		GameManager.Instance.check16 = true;
		GameManager.Instance.check17 = true;
		Scrub ("tool3", 10f, 185);
		Assert.Equal (0f, Host.Alpha ("bg1") + Host.Alpha ("stop12"));
		Assert.False (GameManager.Instance.check16);

		// Level 21 with scene2 present but disabled: releasing tool8 must stop an animation
		// already playing.
		Host.Level (21);
		Host.Make ("scene2").AddComponent<scene2> ().enabled = false;
		GameObject tool8 = Host.Item ("tool8");
		tool8.AddComponent<tk2dSpriteAnimator> ().Play ();
		Host.Press (tool8, 0f, 0f);
		Host.Release (tool8);
		Assert.False (tool8.GetComponent<tk2dSpriteAnimator> ().Playing);
	}

	[Fact]
	public void TrimsStopTheHairInEitherOrder () {
		// Rect1 then Rect2, and the reverse. Either way h1 and h2 both end clear, hairparticles
		// stop, and tool21 can still clear colour2.
		foreach (var (first, second) in new[] { (20f, 30f), (30f, 20f) }) {
			Cleaning ();
			Scrub ("tool8", first, 20);
			Assert.True (Host.Playing ("hairparticles"));
			Host.Drag (GameObject.Find ("tool8"), second, 0f, 20);
			Assert.Equal (0f, Host.Alpha ("h1") + Host.Alpha ("h2"));
			Assert.False (Host.Playing ("hairparticles"));
			Scrub ("tool21", 10f, 190);
			Assert.Equal (0f, Host.Alpha ("colour2"));
		}
	}
}
