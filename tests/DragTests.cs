/*
 * Drives the drag stages through Host: each test loads a level, builds the named objects that
 * level's code looks up, then presses, drags and releases. It then checks positions, sprite names,
 * alphas, sorting orders and sounds. Host.Level clears GameManager's instance, so a field such as
 * Cap_count1 set after a stage is built acts on that level's fresh state. Stage builders are
 * called again mid-test with another level number, to rebuild the scene and check a bare press and
 * release there.
 */
using UnityEngine;
using Xunit;

public class DragTests {
	[Fact]
	public void DragAndSnapBack () {
		Host.Level (2);
		GameObject a1 = Host.Make ("a1");
		// a1 starts inactive, so the press can be seen to switch it on and the release to switch
		// it off.
		a1.SetActive (false);
		GameObject tool1 = Host.Sprite ("tool1").gameObject;
		scene2 stage = Host.Make ("scene2").AddComponent<scene2> ();
		stage.a1 = a1;
		stage.tool1 = tool1;
		Host.Rect ("Rect", 10f, 0f);
		GameObject tractor = Host.Item ("tractor2", 0f, 5f);
		// The 0.3 s run lets the level set tool1 up: Host gave it no DDrag or collider, yet both
		// are fetched or checked on it below.
		PlayerLoop.Run (0.3f);
		DDrag drag = tool1.GetComponent<DDrag> ();
		Assert.NotNull (tool1.GetComponent<BoxCollider2D> ());
		Assert.True (tool1.transform.localScale.x > 1f);
		int down = 0, move = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => move++;
		drag.ActionUpEvent += () => up++;

		Host.Press (tool1, 0.5f, 0.2f);
		Assert.True (a1.activeSelf);
		PlayerLoop.Frame ();
		Assert.Null (tool1.GetComponent<ScaleBtnEffect12> ());
		// The press at (0.5, 0.2) on a tool at the origin leaves a grab offset of (0.5, 0.2), so
		// the drag to (3.5, 2.2) puts it at (3.5 − 0.5, 2.2 − 0.2) = (3, 2), checked to three
		// decimals.
		Host.Drag (tool1, 3.5f, 2.2f);
		Assert.Equal (3f, tool1.transform.position.x, 3);
		Assert.Equal (2f, tool1.transform.position.y, 3);
		// The drop at (3, 2) misses Rect, a 2-unit box at x 10 spanning 9 to 11, so tool1 must
		// return to the origin. Each of the three DDrag events fires exactly once over the press,
		// drag and release.
		Host.Release (tool1);
		Assert.Equal (0f, tool1.transform.position.x);
		Assert.Equal (0f, tool1.transform.position.y);
		Assert.False (a1.activeSelf);
		Assert.NotNull (tool1.GetComponent<ScaleBtnEffect12> ());
		Assert.Equal ((1, 1, 1), (down, move, up));

		// tractor2 is pressed on its own position, so there is no offset; x follows the pointer to
		// 4, but y ends at 0.43 rather than 9.
		Host.Press (tractor, 0f, 5f);
		Host.Drag (tractor, 4f, 9f);
		Assert.Equal (4f, tractor.transform.position.x);
		Assert.Equal (0.43f, tractor.transform.position.y);
	}

	/// <summary>The jug stage: items left, the jug's Rect and the spoon's Rect1 right.</summary>
	static void JugStage (int level) {
		Host.Level (level);
		// Every item gets the same collection: start, then the three fruit names and spoon 1, so
		// spriteId 0 is start and ids 1 to 4 are those names in order.
		foreach (string name in new[] { "item1", "item2", "item3", "spoon" }) Host.Item (name, 0f, 0f, "strawbery use in jug", "mango use in jug", "cherry in jug", "spoon 1");
		// These start with alpha 0, so an alpha of 1 in a test can only have been set by the
		// level's code.
		foreach (string name in new[] { "Hand", "Hand1", "powder" }) Host.Sprite (name).color = new Color (1f, 1f, 1f, 0f);
		Host.Sound ("PickingSound");
		Host.Sound ("ClickSound");
		Host.Make ("cover");
		// Rect at x 10 takes the fruit and Rect1 at x 20 the spoon; Rect2 sits at x −50, out of
		// reach of every drag here.
		Host.Rect ("Rect", 10f, 0f);
		Host.Rect ("Rect1", 20f, 0f);
		Host.Rect ("Rect2", -50f, 0f);
	}

	/// <summary>
	/// Reads the name behind the sprite's current id, so a swap is checked by name; in JugStage's
	/// collection, id 1 gives strawbery use in jug.
	/// </summary>
	static string SpriteName (string name) {
		tk2dSprite sprite = GameObject.Find (name).GetComponent<tk2dSprite> ();
		return sprite.Collection.spriteNames [sprite.spriteId];
	}

	[Fact]
	public void JugStagePicksPoursAndClosesTheCover () {
		JugStage (3);
		// Cap_count1 must be set after JugStage, since Host.Level inside it resets GameManager.
		GameManager.Instance.Cap_count1 = 1;
		GameObject item2 = GameObject.Find ("item2");
		Host.Press (item2, 0f, 0f);
		Assert.Equal (44, item2.GetComponent<tk2dSprite> ().SortingOrder);
		Assert.Equal (1f, Host.Alpha ("Hand"));
		Assert.True (Host.Playing ("PickingSound"));
		// The drop lands item2 on Rect at x 10 because the press was at its own position, the
		// origin.
		Host.Drag (item2, 10f, 0f);
		Assert.Equal ("strawbery use in jug", SpriteName ("item2"));
		Assert.Equal (33, item2.GetComponent<tk2dSprite> ().SortingOrder);
		Assert.Equal (0f, Host.Alpha ("Hand"));
		Assert.Equal (1.9f, item2.transform.localPosition.y);
		// Over the next 1.4 s the cover turns to 74.7 degrees and item2 settles near −0.638 in
		// world y, both checked to three decimals.
		PlayerLoop.Run (1.4f);
		Assert.Equal (74.7f, GameObject.Find ("cover").transform.eulerAngles.z, 3);
		Assert.Equal (-0.638264f, item2.transform.position.y, 3);

		GameObject item1 = GameObject.Find ("item1");
		// DragTo presses where item1 is, so the drop lands at exactly (10, 0), inside Rect.
		Host.DragTo (item1, 10f, 0f);
		PlayerLoop.Run (1.4f);
		Assert.Equal (-1.883548f, item1.transform.position.x, 3);
		Assert.True (Host.Playing ("ClickSound"));

		// A press of item3 alone, with no drag, is enough to raise powder's sorting order to 46.
		Host.Press (GameObject.Find ("item3"), 0f, 0f);
		Assert.Equal (46, GameObject.Find ("powder").GetComponent<tk2dSprite> ().SortingOrder);
		GameObject spoon = GameObject.Find ("spoon");
		Host.Press (spoon, 0f, 0f);
		Assert.Equal (1f, Host.Alpha ("Hand1"));
		// Rect1 at x 20 takes the spoon: its sprite becomes id 4, spoon 1.
		Host.Drag (spoon, 20f, 0f);
		Assert.Equal ("spoon 1", SpriteName ("spoon"));
		Assert.Equal (0f, Host.Alpha ("Hand1"));

		// Level 31 gets a fresh jug stage with the cover preset to 74.7 degrees, the angle the
		// drop left it at above. A press and release of item1 must then turn it back to 0 within
		// 1.2 s.
		JugStage (31);
		GameObject.Find ("cover").transform.eulerAngles = new Vector3 (0f, 0f, 74.7f);
		Host.Press (GameObject.Find ("item1"), 0f, 0f);
		Host.Release (GameObject.Find ("item1"));
		PlayerLoop.Run (1.2f);
		Assert.Equal (66, GameObject.Find ("item1").GetComponent<tk2dSprite> ().SortingOrder);
		Assert.Equal (0f, GameObject.Find ("cover").transform.eulerAngles.z, 3);
	}

	[Fact]
	public void CapCountPicksTheFruitOrKeepsTheSprite () {
		// Each case rebuilds the stage, since a drop changes item2. Counts 2 and 3 give ids 2 and
		// 3, while 0 leaves id 0, start, which Host puts first in every collection.
		foreach (var (count, expected) in new[] { (2, "mango use in jug"), (3, "cherry in jug"), (0, "start") }) {
			JugStage (3);
			GameManager.Instance.Cap_count1 = count;
			Host.DragTo (GameObject.Find ("item2"), 10f, 0f);
			Assert.Equal (expected, SpriteName ("item2"));
		}
	}

	/// <summary>The tools stage of levels 4 and 6, with the hints each tool's press swaps.</summary>
	static void ToolsStage (int level) {
		Host.Level (level);
		GameObject a1 = Host.Make ("a1");
		scene2 stage = Host.Make ("scene2").AddComponent<scene2> ();
		// Disabled, so Unity calls neither its Start nor its Update; it is present only with a1
		// assigned.
		stage.enabled = false;
		stage.a1 = a1;
		foreach (string name in new[] { "tool1", "tool2", "tool3", "tool4", "needle" }) Host.Item (name);
		foreach (string name in new[] { "Arrow", "Arrow1", "Arrow2", "Arrow3", "paste", "spot", "spot1", "spot2", "spot3" }) Host.Sprite (name);
		// These hints start at alpha 0, while Arrow and the sprites above start opaque, so a press
		// shows up as a swap of alphas.
		foreach (string name in new[] { "indication", "indication1", "indication2", "Arrow8", "cicrlce", "lastarrrow" }) Host.Sprite (name).color = new Color (1f, 1f, 1f, 0f);
		Host.Make ("tray1");
		Host.Sound ("pickingsound");
		Host.Sound ("brushsound");
		// Rect at x 10 and BG at x 20 are the two drop boxes, each 2 units wide.
		Host.Rect ("Rect", 10f, 0f);
		Host.Rect ("BG", 20f, 0f);
	}

	[Fact]
	public void Level4Tools () {
		ToolsStage (4);
		GameObject tool1 = GameObject.Find ("tool1");
		Host.Press (tool1, 0f, 0f);
		Assert.Equal (0f, Host.Alpha ("Arrow"));
		Assert.Equal (1f, Host.Alpha ("indication1"));
		Assert.True (Host.Playing ("pickingsound"));
		Host.Release (tool1);
		PlayerLoop.Run (1.2f);
		Assert.Equal (-1.61f, GameObject.Find ("tray1").transform.localPosition.x, 3);

		GameObject tool3 = GameObject.Find ("tool3");
		Host.Press (tool3, 0f, 0f);
		Assert.Equal (1f, Host.Alpha ("cicrlce"));
		// 100 frames on Rect lower spot1 to 0.9 and spot to 0.5 without clearing them. The 720
		// further frames clear spot1 and spot2, remove tool3's DDrag and stop the brush sound.
		Host.Drag (tool3, 10f, 0f, 100);
		Assert.Equal (0f, Host.Alpha ("cicrlce"));
		Assert.Equal (0.9f, Host.Alpha ("spot1"), 2);
		Assert.Equal (0.5f, Host.Alpha ("spot"), 2);
		Assert.True (Host.Playing ("brushsound"));
		Host.Drag (tool3, 10f, 0f, 720);
		Assert.Equal (0f, Host.Alpha ("spot1"));
		Assert.Equal (0f, Host.Alpha ("spot2"));
		Assert.Null (tool3.GetComponent<DDrag> ());
		Assert.False (Host.Playing ("brushsound"));

		GameObject tool2 = GameObject.Find ("tool2");
		Host.Press (tool2, 0f, 0f);
		Assert.Equal (1f, Host.Alpha ("Arrow8"));
		Host.Drag (tool2, 10f, 0f);
		Assert.Equal (0f, Host.Alpha ("paste"));
		Assert.Equal (0f, Host.Alpha ("Arrow8"));
		// After the drop on Rect, tool2 ends at local x 0.3667621.
		Assert.Equal (0.3667621f, tool2.transform.localPosition.x);

		// Level 41 with Arrow preset clear: a press and release of tool1 must bring Arrow back and
		// leave indication clear.
		ToolsStage (41);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		Host.Press (GameObject.Find ("tool1"), 0f, 0f);
		Host.Release (GameObject.Find ("tool1"));
		Assert.Equal (1f, Host.Alpha ("Arrow"));
		Assert.Equal (0f, Host.Alpha ("indication"));
	}

	[Fact]
	public void SpotsStopOnlyWhenAllFourAreAtMostPointTwo () {
		// Three runs: one of spot1 to spot3 is set to 0.3 and the other three spots to 0.1. A
		// single drag frame must not end the brushing, so tool3 keeps its DDrag and spot stays at
		// 0.1.
		foreach (string slow in new[] { "spot1", "spot2", "spot3" }) {
			ToolsStage (4);
			foreach (string spot in new[] { "spot", "spot1", "spot2", "spot3" }) GameObject.Find (spot).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, spot == slow ? 0.3f : 0.1f);
			GameObject tool3 = GameObject.Find ("tool3");
			Host.Press (tool3, 0f, 0f);
			Host.Drag (tool3, 10f, 0f);
			Assert.Equal (0.1f, Host.Alpha ("spot"));
			Assert.NotNull (tool3.GetComponent<DDrag> ());
		}
	}

	[Fact]
	public void Level5Items () {
		// Each entry is an item, the x of the box it is dropped on (BG at 20 or BG1 at 30) and its
		// expected local x afterwards.
		var places = new[] { ("item2", 20f, 1.229227f), ("item4", 30f, -1.136119f), ("item5", 20f, 0.5983245f), ("item6", 20f, 1.229227f) };
		foreach (var (name, target, x) in places) {
			Host.Level (5);
			GameObject item = Host.Item (name);
			item.AddComponent<ScaleBtnEffect12> ();
			Host.Sprite ("arrow").color = new Color (1f, 1f, 1f, 0f);
			Host.Rect ("BG", 20f, 0f);
			Host.Rect ("BG1", 30f, 0f);
			// "item2".Substring(4) is "2", so this builds Rect2 for item2, Rect4 for item4, and so
			// on, all at x −50, where no drag reaches.
			Host.Rect ("Rect" + name.Substring (4), -50f, 0f);
			// The half-second run lets the added ScaleBtnEffect12 start before the press; the
			// first drag frame at x 5 must then remove it.
			PlayerLoop.Run (0.5f);
			Host.Press (item, 0f, 0f);
			Assert.Equal (1f, Host.Alpha ("arrow"));
			Host.Drag (item, 5f, 0f);
			Assert.Null (item.GetComponent<ScaleBtnEffect12> ());
			Host.Drag (item, target, 0f);
			Host.Release (item);
			Assert.Equal (0f, Host.Alpha ("arrow"));
			Assert.Equal (x, item.transform.localPosition.x);
		}
		// Level 51: here arrow starts opaque, and a press and release with no drag must leave it
		// clear.
		Host.Level (51);
		GameObject item2 = Host.Item ("item2");
		Host.Sprite ("arrow");
		Host.Press (item2, 0f, 0f);
		Host.Release (item2);
		Assert.Equal (0f, Host.Alpha ("arrow"));
	}

	[Fact]
	public void Level6Tools () {
		ToolsStage (6);
		Host.Press (GameObject.Find ("tool3"), 0f, 0f);
		Assert.Equal (0f, Host.Alpha ("Arrow2"));
		Assert.Equal (1f, Host.Alpha ("cicrlce"));
		Host.Press (GameObject.Find ("tool4"), 0f, 0f);
		Assert.Equal (1f, Host.Alpha ("lastarrrow"));
		// Each tool is dropped on BG at x 20 and, after 1.1 s, must sit at its listed world
		// position. Unlike the other two, the needle's press leaves indication clear.
		foreach (var (name, x, y) in new[] { ("tool1", 0.506614f, 1.485463f), ("tool2", 0.606614f, 1.485463f), ("needle", 1.38459f, -1.08618f) }) {
			GameObject tool = GameObject.Find (name);
			Host.Press (tool, 0f, 0f);
			Assert.Equal (name == "needle" ? 0f : 1f, Host.Alpha ("indication"));
			// indication is forced opaque before each drag, so the check that the drop clears it
			// holds separately for each tool.
			GameObject.Find ("indication").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			Host.Drag (tool, 20f, 0f);
			Assert.Equal (0f, Host.Alpha ("indication"));
			PlayerLoop.Run (1.1f);
			Assert.Equal (x, tool.transform.position.x, 3);
			Assert.Equal (y, tool.transform.position.y, 3);
		}
		Assert.Equal (0f, Host.Alpha ("Arrow"));
		Assert.True (Host.Playing ("pickingsound"));

		// Level 61: a press and release of tool2 leave indication clear, and a release of tool3
		// with no press before it shows cicrlce.
		ToolsStage (61);
		Host.Press (GameObject.Find ("tool2"), 0f, 0f);
		Host.Release (GameObject.Find ("tool2"));
		Assert.Equal (0f, Host.Alpha ("indication"));
		Host.Release (GameObject.Find ("tool3"));
		Assert.Equal (1f, Host.Alpha ("cicrlce"));
	}

	[Fact]
	public void HintsAndPicks () {
		Host.Level (13);
		foreach (string name in new[] { "Arrow1", "Arrow6" }) Host.Sprite (name).color = new Color (1f, 1f, 1f, 0f);
		Host.Sprite ("Arrow2");
		Host.Sound ("pickingsound");
		Host.Sound ("picksound");
		Host.Press (Host.Item ("blendor"), 0f, 0f);
		Assert.Equal (0f, Host.Alpha ("Arrow2"));
		Assert.Equal (1f, Host.Alpha ("Arrow1"));

		// Each tag is tried on a fresh item named picked: the first four give sorting order 11,
		// box and strawbery give 13. Unity destroys objects at the end of a frame, so the frame
		// after Destroy leaves only one picked at a time.
		foreach (var (tag, order) in new[] { ("strawberybox", 11), ("butter", 11), ("oil", 11), ("egg", 11), ("box", 13), ("strawbery", 13) }) {
			GameObject item = Host.Item ("picked");
			item.tag = tag;
			Host.Press (item, 0f, 0f);
			Assert.Equal (order, item.GetComponent<tk2dSprite> ().SortingOrder);
			Object.Destroy (item);
			PlayerLoop.Frame ();
		}
		Assert.Equal (1f, Host.Alpha ("Arrow6"));
		Assert.True (Host.Playing ("pickingsound"));
		GameObject pimple = Host.Item ("pimple");
		pimple.tag = "pimpless";
		Host.Press (pimple, 0f, 0f);
		Assert.True (Host.Playing ("picksound"));

		foreach (string name in new[] { "brush", "brush1", "tool7", "tool8", "tool9" }) {
			GameObject tool = Host.Item (name);
			tool.AddComponent<ScaleBtnEffect12> ();
			// Each tool's ScaleBtnEffect12 runs 0.2 s first. The scale read one frame after the
			// press must not change over the next 0.2 s, and the effect must be gone.
			PlayerLoop.Run (0.2f);
			Host.Press (tool, 0f, 0f);
			PlayerLoop.Frame ();
			Vector3 scale = tool.transform.localScale;
			PlayerLoop.Run (0.2f);
			Assert.Null (tool.GetComponent<ScaleBtnEffect12> ());
			Assert.Equal (scale.x, tool.transform.localScale.x);
		}

		// Level 14: a press of spoon also brings Arrow1 up.
		Host.Level (14);
		Host.Sprite ("Arrow1").color = new Color (1f, 1f, 1f, 0f);
		Host.Sprite ("Arrow2");
		Host.Press (Host.Item ("spoon"), 0f, 0f);
		Assert.Equal (1f, Host.Alpha ("Arrow1"));
	}
}
