/*
 * Checks the menu on level 0 and the five-item first stage on level 1, using tk2dButton clicks and
 * Host drags. FirstStage lays out items 1, 2, 4, 5 and 6, each with a matching Rect, and returns
 * the stage with its next and ok buttons. The tests follow the drops in
 * GameManager.Instance.counter and expect next to appear at exactly five.
 */
using UnityEngine;
using Xunit;

public class MenuAndFirstStageTests {
	[Fact]
	public void MainMenu () {
		Host.Level (0);
		GameObject arm = Host.Make ("arm");
		arm.transform.localEulerAngles = new Vector3 (0f, 0f, 30f);
		GameObject b1 = Host.Make ("b1");
		GameObject menu = Host.Make ("menu");
		menu.AddComponent<main_menu> ();
		tk2dButton play = Host.Button ("play", menu, "playtbnaction");
		tk2dButton more = Host.Button ("more", menu, "morebtns");
		tk2dButton rate = Host.Button ("rate", menu, "rateusbtn");
		int banners = AdManager.Instance.bannerRequests;
		int interstitials = HeyZapAdscCall.Instance.interstitialRequests;

		// The reads at 0.25, 0.48 and 0.71 s find b1's x scale at 1, −1 and 1.
		PlayerLoop.Run (0.25f);
		Assert.Equal (banners + 1, AdManager.Instance.bannerRequests);
		Assert.Equal (1f, b1.transform.localScale.x);
		Assert.InRange (arm.transform.localEulerAngles.z, 0f, 29f);
		PlayerLoop.Run (0.23f);
		Assert.Equal (-1f, b1.transform.localScale.x);
		PlayerLoop.Run (0.23f);
		Assert.Equal (1f, b1.transform.localScale.x);

		Host.Click (more);
		Host.Click (rate);
		// The last two opened URLs belong to more and rate, in the order they were clicked.
		int opened = Application.openedURLs.Count;
		Assert.Contains ("developer", Application.openedURLs [opened - 2]);
		Assert.Contains ("details?id=", Application.openedURLs [opened - 1]);
		Host.Click (play);
		Assert.Equal (interstitials + 1, HeyZapAdscCall.Instance.interstitialRequests);
		Assert.Equal (1, Application.loadedLevel);
		// One frame after play, the level load has removed b1.
		PlayerLoop.Frame ();
		Assert.Null (GameObject.Find ("b1"));
	}

	/// <summary>The first stage as scene1's level lays it out: items left, rects right.</summary>
	static (scene1 stage, tk2dButton next, tk2dButton ok) FirstStage () {
		Host.Level (1);
		// Item and Rect share a row at y = 3i: item1 and Rect1 at y 0, item2 at 3, up to item6 at
		// 12, with items at x 0 and rects at x 10.
		string[] ids = { "1", "2", "4", "5", "6" };
		for (int i = 0; i < ids.Length; i++) {
			Host.Item ("item" + ids [i], 0f, i * 3f);
			Host.Rect ("Rect" + ids [i], 10f, i * 3f);
		}
		Host.Sound ("starsound");
		Host.Particles ("starsparticles");
		scene1 stage = Host.Make ("scene1").AddComponent<scene1> ();
		tk2dButton next = Host.Button ("nextbtn", stage.gameObject, "nextbtnaction");
		next.gameObject.SetActive (false);
		stage.nextbtn = next.gameObject;
		Host.Make ("nextbtnaction").transform.localScale = new Vector3 (0f, 0f, 0f);
		tk2dButton ok = Host.Button ("ok", stage.gameObject, "okaction1");
		// ok's box starts at zero size, so a later size of 1 can only come from the next button's
		// action.
		ok.gameObject.AddComponent<BoxCollider> ().size = new Vector3 (0f, 0f, 0f);
		PlayerLoop.Frame ();
		return (stage, next, ok);
	}

	[Fact]
	public void FirstStageLightsEachRectAndLoadsTheJug () {
		var (stage, next, ok) = FirstStage ();
		GameObject item1 = GameObject.Find ("item1");
		// A drop exactly on Rect1's left edge (x 9) is a miss.
		Host.DragTo (item1, 9f, 0f);
		Assert.Equal (0f, item1.transform.position.x);
		Assert.Equal (0f, Host.Alpha ("Rect1"));
		Assert.Equal (0, GameManager.Instance.counter);

		Host.DragTo (item1, 10f, 0f);
		Assert.Null (GameObject.Find ("item1"));
		Assert.Equal (1f, Host.Alpha ("Rect1"));
		Assert.True (Host.Playing ("starsound") && Host.Playing ("starsparticles"));
		Assert.Equal (1, GameManager.Instance.counter);
		Assert.False (next.gameObject.activeSelf);

		foreach (string id in new[] { "2", "4", "5", "6" }) {
			GameObject item = GameObject.Find ("item" + id);
			// Each item is dropped at its own row's y, on its own Rect.
			Host.DragTo (item, 10f, item.transform.position.y);
			Assert.Equal (1f, Host.Alpha ("Rect" + id));
		}
		Assert.Equal (5, GameManager.Instance.counter);
		Assert.True (next.gameObject.activeSelf);

		Host.Click (next);
		Assert.Equal (1f, GameObject.Find ("nextbtnaction").transform.localScale.x);
		Assert.Equal (1f, GameObject.Find ("ok").GetComponent<BoxCollider> ().size.x);
		PlayerLoop.Run (1f);
		Assert.Null (GameObject.Find ("nextbtn"));
		int interstitials = AdManager.Instance.interstitialRequests;
		Host.Click (ok);
		Assert.Equal (interstitials + 1, AdManager.Instance.interstitialRequests);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void FirstStageCountsFiveAndNoMore () {
		var (stage, next, ok) = FirstStage ();
		for (int i = 0; i < 4; i++) stage.INJECT ();
		Assert.False (next.gameObject.activeSelf);
		Assert.False (Host.Playing ("starsparticles"));
		stage.INJECT ();
		Assert.True (next.gameObject.activeSelf);
		Assert.True (Host.Playing ("starsparticles"));

		// next is hidden and the particles stopped by hand. The sixth INJECT raises counter to 6
		// but redoes neither.
		next.gameObject.SetActive (false);
		GameObject.Find ("starsparticles").GetComponent<ParticleSystem> ().Stop ();
		stage.INJECT ();
		Assert.Equal (6, GameManager.Instance.counter);
		Assert.False (next.gameObject.activeSelf);
		Assert.False (Host.Playing ("starsparticles"));
	}
}
