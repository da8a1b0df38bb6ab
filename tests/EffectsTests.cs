/*
 * Attaches each effect component to its own sprite on level 9 and checks them all on one clock.
 * The runs add up, so the checks fall at running totals of 0.2, 0.7, 0.9, 1.15, 1.8, 2.15, 3.15
 * and 5.15 s.
 */
using UnityEngine;
using Xunit;

public class EffectsTests {
	static Transform With<T> (string name) where T : MonoBehaviour, new() {
		GameObject o = Host.Sprite (name).gameObject;
		o.AddComponent<T> ();
		return o.transform;
	}

	[Fact]
	public void Effects () {
		Host.Level (9);
		Transform turn = With<RotationAnim> ("turn");
		Transform back = With<RotationAnim1> ("back");
		Transform pulse = With<ScaleBtnEffect> ("pulse");
		Transform elastic = With<ScaleBtnEffect12> ("elastic");
		Transform aim = With<scaleAim> ("aim");
		Transform bob = With<DownArrowEffect> ("bob");
		Transform jelly = With<jellyEffect> ("jelly");
		Transform squash = With<fectnewjeelyef> ("squash");
		GameObject punch = Host.Make ("punch");
		// punch and patrol get a time of 1 s.
		punch.AddComponent<punchScale> ().time = 1f;
		ToAndFro patrol = Host.Sprite ("patrol").gameObject.AddComponent<ToAndFro> ();
		// With xAxis 2, patrol is near x 2 and flipped at 1.15 s, back at 0 by 2.15 s, and
		// unflipped by 5.15 s.
		patrol.xAxis = 2f;
		patrol.time = 1f;
		Host.Sprite ("gm3");

		PlayerLoop.Run (0.2f);
		Assert.True (bob.position.y < -0.01f);
		Assert.True (punch.transform.localScale.y != 1f);
		PlayerLoop.Run (0.5f);
		Assert.Equal (1.1f, aim.localScale.x, 2);
		PlayerLoop.Run (0.2f);
		Assert.Equal (1.1f, pulse.localScale.x, 2);
		PlayerLoop.Run (0.25f);
		Assert.Equal (1.1f, elastic.localScale.y, 2);
		Assert.InRange (patrol.transform.position.x, 1.8f, 2f);
		Assert.True (patrol.GetComponent<tk2dSprite> ().FlipX);
		PlayerLoop.Run (0.65f);
		Assert.Equal (1f, pulse.localScale.x, 2);
		Assert.Equal (1f, jelly.localScale.x);
		float turned = turn.eulerAngles.z;
		Assert.True (turned < 0f && back.eulerAngles.z > 0f);
		PlayerLoop.Run (0.35f);
		Assert.Equal (0f, patrol.transform.position.x, 2);
		PlayerLoop.Run (1f);
		Assert.True (turn.eulerAngles.z < turned);
		Assert.NotEqual (1f, jelly.localScale.x);
		PlayerLoop.Run (2f);
		Assert.Equal ((1f, 1f), (jelly.localScale.x, jelly.localScale.y));
		Assert.Equal ((1f, 1f), (squash.localScale.x, squash.localScale.y));
		Assert.False (patrol.GetComponent<tk2dSprite> ().FlipX);

		// onGems with 3 is sent to patrol, yet the check is on gm3, whose alpha must drop to 0.
		patrol.gameObject.SendMessage ("onGems", 3);
		Assert.Equal (0f, Host.Alpha ("gm3"));
	}
}
