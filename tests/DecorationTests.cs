/*
 * Drives level 8 through the stub frame loop as a player would: each test lays out by hand the
 * objects the stage is given or looks up, then steps game time and taps messages. The first test
 * walks the decoration stage from its opening animation, through the choice buttons and the final
 * steps, to a drag of d2 and the closing ad and level change. The second presses one of four plate
 * items and checks two things: the choice is recorded in GameManager, and the other three lose
 * their drag and collider. GameManager and the ad counters are shared singletons, so values set or
 * counted in one test can still be there in the next.
 */
using UnityEngine;
using Xunit;

public class DecorationTests {
	[Fact]
	public void Level8Decoration () {
		Host.Level (8);
		// Set before scene8 is made, so its Start, run at the first frame, finds a plate and a
		// flavour already chosen.
		GameManager.Instance.Test6 = true;
		GameManager.Instance.Test1 = true;
		scene8 stage = Host.Make ("scene8").AddComponent<scene8> ();
		stage.d1 = Host.Item ("d1", 0f, 0f);
		stage.d2 = Host.Item ("d2", 3f, 0f);
		stage.d3 = Host.Item ("d3", 6f, 0f);
		stage.d4 = Host.Item ("d4", 9f, 0f);
		string[] pictures = { "bnana", "bnana 1", "bnana 2", "bnana 3" };
		tk2dSprite[] foods = new tk2dSprite [4];
		for (int i = 0; i < 4; i++) {
			foods [i] = Host.Sprite ("d" + (i + 1) + (i + 1), 0f, 0f, pictures);
			// The four food sprites, d11 to d44, start see-through; later asserts wait for the
			// last one to fade in.
			foods [i].color = new Color (1f, 1f, 1f, 0f);
		}
		stage.d11 = foods [0].gameObject; stage.d22 = foods [1].gameObject;
		stage.d33 = foods [2].gameObject; stage.d44 = foods [3].gameObject;
		stage.baar = Host.Make ("baar");
		stage.baar2 = Host.Make ("baar2");
		stage.mains = Host.Sprite ("mains", 0f, 0f, "6 12").gameObject;
		stage.final2 = Host.Sprite ("final2", 0f, 0f, "2 2", "3 2").gameObject;
		stage.nextbtns = Host.Make ("nextbtns");
		stage.final1 = Host.Make ("final1");
		stage.final3 = Host.Make ("final3");
		stage.final4 = Host.Make ("final4");
		stage.baarss = Host.Make ("baarss");
		stage.nextbtns12 = Host.Make ("nextbtns12");
		// These start hidden; the taps below are what show them, and each is checked after its
		// tap.
		foreach (GameObject hidden in new[] { stage.baar2, stage.mains, stage.final1, stage.final2, stage.final3, stage.final4, stage.nextbtns, stage.baarss, stage.nextbtns12 }) hidden.SetActive (false);
		// sparkles1 to sparkles6 are parented to j1 to j6, so each plate's first child is its
		// sparkles, read through GetChild(0) below.
		for (int i = 1; i <= 6; i++) Host.Particles ("sparkles" + i).transform.parent = Host.Make ("j" + i).transform;
		Host.Particles ("starsparticles12");
		Host.Sound ("starsound1");
		Host.Particles ("particles");
		Host.Sound ("particles2");
		// Both start at zero, so the asserts after nextaction1 can see them set back to 1.
		Host.Make ("nextbtnaction").transform.localScale = new Vector3 (0f, 0f, 0f);
		Host.Make ("ok").AddComponent<BoxCollider> ().size = new Vector3 (0f, 0f, 0f);
		GameObject plate = GameObject.Find ("j1");
		// This first frame runs scene8's Start: d1 is already enlarged to 1.3 while d2 stays at 1.
		PlayerLoop.Frame ();
		Assert.Equal (1.3f, stage.d1.transform.localScale.x);
		Assert.Equal (1f, stage.d2.transform.localScale.x);
		// Holds only when spriteId is 4, since one is taken off before indexing pictures.
		Assert.Equal ("bnana 3", pictures [foods [0].spriteId - 1]);

		PlayerLoop.Run (1.1f);
		// The third argument rounds both sides to 3 decimal places, so small float drift in the
		// tweened angle and position still passes.
		Assert.Equal (90f, plate.transform.localEulerAngles.z, 3);
		Assert.Equal (0.5144393f, plate.transform.localPosition.x, 3);
		Assert.NotNull (plate.GetComponent<DownArrowEffect> ());
		Assert.True (plate.transform.GetChild (0).GetComponent<ParticleSystem> ().isPlaying);
		// 4 s more lets the last food fade in fully. 2 s after that the sparkles have stopped and
		// baar has given way to baar2.
		PlayerLoop.Run (4f);
		Assert.True (foods [3].color.a >= 1f);
		PlayerLoop.Run (2f);
		Assert.False (plate.transform.GetChild (0).GetComponent<ParticleSystem> ().isPlaying);
		Assert.False (stage.baar.activeSelf);
		Assert.True (stage.baar2.activeSelf);

		Host.Tap (stage, "s1action");
		Assert.True (stage.mains.activeSelf && stage.nextbtns.activeSelf);
		Assert.Equal (1, stage.mains.GetComponent<tk2dSprite> ().spriteId);
		Host.Tap (stage, "nextaction");
		Assert.True (stage.baarss.activeSelf);
		Assert.False (stage.baar2.activeSelf);
		PlayerLoop.Run (1.1f);
		// Find gives null for an inactive object and for a destroyed one alike, so this holds
		// whether nextbtns was hidden or removed.
		Assert.Null (GameObject.Find ("nextbtns"));

		Host.Tap (stage, "finalfunctions");
		Host.Tap (stage, "finalfunctions1");
		// finalfunctions1 is tapped twice before final2's sprite is read.
		Host.Tap (stage, "finalfunctions1");
		Assert.Equal (2, stage.final2.GetComponent<tk2dSprite> ().spriteId);
		Host.Tap (stage, "finalfunctions2");
		// A frame after each of the last two taps lets their effects land before the asserts.
		PlayerLoop.Frame ();
		Assert.False (stage.nextbtns12.activeSelf);
		Host.Tap (stage, "finalfunctions3");
		PlayerLoop.Frame ();
		Assert.True (stage.final1.activeSelf && stage.final3.activeSelf && stage.final4.activeSelf);
		Assert.True (stage.nextbtns12.activeSelf);
		Host.Tap (stage, "nextaction1");
		Assert.Equal (1f, GameObject.Find ("nextbtnaction").transform.localScale.x);
		Assert.Equal (1f, GameObject.Find ("ok").GetComponent<BoxCollider> ().size.x);

		// Pressed at d2's own position, (3, 0), which raises its sorting order.
		Host.Press (stage.d2, 3f, 0f);
		Assert.Equal (121, stage.d2.GetComponent<tk2dSprite> ().SortingOrder);
		Host.Drag (stage.d2, 5f, 2f);
		Host.Release (stage.d2);
		// After release d2 stays where it was dropped instead of going back.
		Assert.Equal (5f, stage.d2.transform.position.x);
		Assert.Equal (2f, stage.d2.transform.position.y);

		// The HeyZap count is read first and checked as a rise of one, because its Instance is
		// shared by every test.
		int interstitials = HeyZapAdscCall.Instance.interstitialRequests;
		Host.Tap (stage, "okaction1");
		Assert.Equal (interstitials + 1, HeyZapAdscCall.Instance.interstitialRequests);
		// okaction1 leads back to level 0.
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ChoiceOfPlateLocksTheOtherThree () {
		Host.Level (8);
		GameObject[] choices = new GameObject [5];
		// choices[0] is left empty so index i holds b i; b1 to b4 sit at x 3, 6, 9 and 12.
		for (int i = 1; i <= 4; i++) choices [i] = Host.Item ("b" + i, i * 3f, 0f);
		// b3 is pressed at its own position and released, choosing the third plate.
		Host.Press (choices [3], 9f, 0f);
		Host.Release (choices [3]);
		Assert.True (GameManager.Instance.Test3);
		foreach (int other in new[] { 1, 2, 4 }) {
			Assert.Null (choices [other].GetComponent<DDrag> ());
			Assert.Null (choices [other].GetComponent<BoxCollider2D> ());
			// Pressing the others now sets no flag, as the next assert checks, because their DDrag
			// is gone.
			Host.Press (choices [other], 0f, 0f);
		}
		Assert.False (GameManager.Instance.Test1 || GameManager.Instance.Test2 || GameManager.Instance.Test4);
		Assert.NotNull (choices [3].GetComponent<DDrag> ());
	}
}
