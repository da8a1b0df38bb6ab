/*
 * Runs one staged kitchen scene by timers and tween callbacks: tools are armed one at a time, each
 * pour plays particles and sound, then the tool rotates back and is destroyed before the next one
 * is armed. Control passes between methods through Invoke by method name and iTween "oncomplete"
 * names that target this object, so renaming any of these methods silently breaks the chain. The
 * public bowlrotate methods and spinings are the entry points and are not called from within this
 * class. The GameManager singleton's Test6 to Test11 flags pick which of six bowls and layers take
 * part. The check flags gate the final shaking and colouring stage.
 */
using UnityEngine;
using System.Collections;

public class scene7 : MonoBehaviour {
	public GameObject a1;
	/// <summary>
	/// tool1 to tool7 are armed in stages by adding components at run time. Each stage adds
	/// components only once, because a second AddComponent would attach a duplicate.
	/// </summary>
	public GameObject tool1;
	public GameObject tool2;
	public GameObject tool3;
	public GameObject tool4;
	public GameObject tool5;
	public GameObject tool6;
	public GameObject tool7;
	public GameObject tray;
	/// <summary>
	/// b1 to b6 pair by index with the Test6 to Test11 flags and with the objects named "layers1"
	/// to "layers6" that coloring scales.
	/// </summary>
	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	public GameObject b4;
	public GameObject b5;
	public GameObject b6;
	/// <summary>
	/// Only tool1 is armed at start. Each later tool gets its DDrag and ScaleBtnEffect12 only when
	/// the step before it finishes.
	/// </summary>
	void Start () {
		tool1.AddComponent<DDrag>();
		tool1.AddComponent<ScaleBtnEffect12> ();
		if(GameManager.Instance.Test6){
			b1.SetActive(true);
		}
		if(GameManager.Instance.Test7){
			b2.SetActive(true);
		}
		if(GameManager.Instance.Test8){
			b3.SetActive(true);
		}
		if(GameManager.Instance.Test9){
			b4.SetActive(true);
		}
		if(GameManager.Instance.Test10){
			b5.SetActive(true);
		}
		if(GameManager.Instance.Test11){
			b6.SetActive(true);
		}
	}
	public void bowlrotate()
	{
		Invoke ("toolnext", 1f);
		tool1.AddComponent<DownArrowEffect> ();
		// "t2" and "saltsound" are found by name on every call, so a missing or renamed scene
		// object throws a NullReferenceException here.
		GameObject.Find ("t2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();
		// The pour lasts 3 seconds after the call. Timed from the 1 second Invoke on the line
		// above, that is 2 seconds later.
		Invoke ("playsalt131", 3f);
	}
	void playsalt131()
	{
		// Stops every iTween still running on tool1 so the reset rotation below is the only tween
		// driving it.
		iTween.Stop (tool1);
		GameObject.Find ("t2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Stop ();
		// Rotates back to local z = 0 over 0.7 s. When the tween ends it calls nextscene on this
		// object, which destroys tool1.
		iTween.RotateTo(tool1,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
	}
	void nextscene()
	{
		Destroy (tool1);
		// tool2 is armed 1 second after tool1 is gone, so the two are never draggable together.
		Invoke ("thirrdtool21", 1f);
	}
	void thirrdtool21()
	{
		tool2.AddComponent<DDrag>();
		tool2.AddComponent<ScaleBtnEffect12> ();
	}
	public void bowlrotate1()
	{
		// Unlike bowlrotate, the pour effects start only after the 1 second delay, in playsalt.
		Invoke ("playsalt", 1f);
	}
	void playsalt()
	{
		tool2.AddComponent<DownArrowEffect> ();
		GameObject.Find ("t21").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Play ();
		Invoke ("Splaysalt11", 3f);
	}		
	void Splaysalt11()
	{
		iTween.Stop (tool2);
	GameObject.Find ("t21").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("saltsound").GetComponent<AudioSource> ().Stop ();
		// Same reset as for tool1, ending in nextscene211, which destroys tool2 and arms tool3 one
		// second later.
		iTween.RotateTo(tool2,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene211","oncompletetarget",gameObject));
	}
	void nextscene211()
	{
	Destroy (tool2);
		Invoke ("thirrdtoolss1111", 1f);
	}	void thirrdtoolss1111()
	{
		tool3.AddComponent<DDrag> ();
		tool3.AddComponent<ScaleBtnEffect12>();
	}
	public void bowlrotate2()
	{
		Invoke ("kmilk1", 1f);

	}
	/// <summary>
	/// Starts the pour: plays "m1" and the pouring sound and grows "l1" to scale 1 over 2 s. The 3
	/// second Invoke stops the pour after the growth has finished.
	/// </summary>
	void kmilk1()
	{

		GameObject.Find ("m1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pouringsound").GetComponent<AudioSource>().Play();

		iTween.ScaleTo(GameObject.Find("l1"),iTween.Hash("x",1f,"y",1f, "time",2f ,"easetype",iTween.EaseType.linear));
		Invoke ("sugarparticles", 3f);
	}
	void sugarparticles()
	{	
		GameObject.Find ("m1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("pouringsound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(tool3,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene12","oncompletetarget",gameObject));
    }
	void nextscene12()
	{
		// The star effect marks the end of this stage before tool3 is destroyed.
		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("starsound1").GetComponent<AudioSource> ().Play ();
        Destroy (tool3);
		// tool5 is armed here straight away. nexttool5 arms it after the egg step only if it is not armed or gone.
		tool5.AddComponent<DDrag> ();
		tool5.AddComponent<ScaleBtnEffect12>();
	}
	/// <summary>
	/// Removing ScaleBtnEffect12 first keeps it from acting on tool4 while tool4 follows the
	/// iTweenPath named "path" for 1 s.
	/// </summary>
	void tool4action()
	{
		iTween.Stop (tool4);
		Destroy (tool4.GetComponent<ScaleBtnEffect12>());
		iTween.MoveTo(tool4,iTween.Hash("path",iTweenPath.GetPath("path"),"time",1f,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","addeffect123","oncompletetarget",gameObject));
	}
	void addeffect123()
	{
		// Shows the "broke egg" sprite for 0.23 s before nextspritess swaps back to "egg". The
		// lookup is by sprite name, so the collection must contain both names.
		tool4.GetComponent<tk2dSprite> ().SetSprite (tool4.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("broke egg"));
		Invoke ("nextspritess", 0.23f);
	}
	void nextspritess()
	{
		tool4.GetComponent<tk2dSprite> ().SetSprite (tool4.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("egg"));
		// Moves tool4 to a fixed local position over 0.7 s. nexttool5 is queued for 1 s, after
		// this move has ended.
		iTween.MoveTo(tool4,iTween.Hash("x",-0.1926125f,"y",-2.013194f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear));
		Invoke ("nexttool5", 1f);
	}
	void nexttool5()
	{
		// A destroyed Unity object compares equal to null. So this returns if tool5 is already
		// gone (after nextscene1233), or already armed by nextscene12, and it never adds the
		// components twice.
		if (tool5 == null || tool5.GetComponent<DDrag> () != null) return;
		tool5.AddComponent<DDrag> ();
		tool5.AddComponent<ScaleBtnEffect12>();
	}
	public void bowlrotate4()
	{
		Invoke ("kmilk12", 1f);
	}
	void kmilk12()
	{
		GameObject.Find ("w1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pouringsound").GetComponent<AudioSource>().Play();
		// Mirrors kmilk1 for the second liquid: particles "w1" and layer "l2", stopped 3 s later
		// by sugarparticles1.
		iTween.ScaleTo(GameObject.Find("l2"),iTween.Hash("x",1f,"y",1f, "time",2f ,"easetype",iTween.EaseType.linear));
		Invoke ("sugarparticles1", 3f);
	}
	void sugarparticles1()
	{
		GameObject.Find ("w1").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("pouringsound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(tool5,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene1233","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Destroying tool5 opens the last stage: tray, tool6 and tool7 appear and are armed, and the
	/// bowl's 2D collider is enabled so the bowl can be hit.
	/// </summary>
	void nextscene1233()
	{
		Destroy (tool5);
		tray.SetActive (true);
		tool6.SetActive (true);
		tool7.SetActive (true);
		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("starsound1").GetComponent<AudioSource> ().Play ();
		tool7.AddComponent<ScaleBtnEffect12>();
		tool6.AddComponent<ScaleBtnEffect12>();
		tool7.AddComponent<DDrag>();
		tool6.AddComponent<DDrag>();
		GameObject.Find ("bowl").GetComponent<BoxCollider2D> ().enabled = true;

	}
	/// <summary>
	/// check2 and check1 pick which of tool7 and tool6 shakes. A pingPong loop keeps each shake
	/// going until tool6 and tool7 are hidden by stopss 7 s later.
	/// </summary>
	public void spinings()
	{
		if(GameManager.Instance.check2){
			iTween.ShakeScale (tool7, iTween.Hash ("x", .06f, "y", .06f, "time", .7f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.pingPong));
		}
		if(GameManager.Instance.check1){
			iTween.ShakeScale (tool6, iTween.Hash ("x", .06f, "y", .06f, "time", .7f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.pingPong));
		}
		StartCoroutine (coloring ());
		Invoke ("stopss", 7f);
	}
	/// <summary>
	/// Each pass waits 0.3 s twice, mirrors tool4, "l1" and "l2" in x and flips back, then starts
	/// itself again. The loop runs until stopss sets check7, which is tested only at the start of a
	/// pass, so a pass already running still finishes. If check7 is already true, nothing happens.
	/// </summary>
	IEnumerator coloring()
	{
		if (!GameManager.Instance.check7) {
			yield return new WaitForSeconds (0.3f);
			// Assigning a Vector2 to localScale converts it to a Vector3 with z = 0.
			tool4.transform.localScale = new Vector2 (-1f, 1f);
			GameObject.Find ("l1").transform.localScale = new Vector2 (-1f, 1f);
			GameObject.Find ("l2").transform.localScale = new Vector2 (-1f, 1f);
			if(GameManager.Instance.Test6){
				iTween.ScaleTo(GameObject.Find("layers1"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			if(GameManager.Instance.Test7){
				iTween.ScaleTo(GameObject.Find("layers2"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			if(GameManager.Instance.Test8){
				iTween.ScaleTo(GameObject.Find("layers3"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			if(GameManager.Instance.Test9){
				iTween.ScaleTo(GameObject.Find("layers4"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			if(GameManager.Instance.Test10){
				iTween.ScaleTo(GameObject.Find("layers5"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			if(GameManager.Instance.Test11){
				iTween.ScaleTo(GameObject.Find("layers6"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none));
			}
			// Each pass lowers the alpha of "l1", "l2" and tool4 by 0.05 twice, 0.1 in all, and
			// raises the alpha of "l3" by 0.09. From alpha 1, ten passes (about 6 s at 0.6 s a
			// pass) bring the fading sprites to 0. Nothing here clamps the values.
			GameObject.Find ("l1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l1").GetComponent<tk2dSprite>().color.a-0.05f);
			GameObject.Find ("l2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l2").GetComponent<tk2dSprite>().color.a-0.05f);
			tool4.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,tool4.GetComponent<tk2dSprite>().color.a-0.05f);
			GameObject.Find ("l3").transform.localScale = new Vector2 (-0.5f, 0.5f);
			GameObject.Find ("l3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l3").GetComponent<tk2dSprite>().color.a+0.05f);

			yield return new WaitForSeconds (0.3f);

			tool4.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("l1").transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("l2").transform.localScale = new Vector2 (1f, 1f);

			GameObject.Find ("l1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l1").GetComponent<tk2dSprite>().color.a-0.05f);
			GameObject.Find ("l2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l2").GetComponent<tk2dSprite>().color.a-0.05f);
			tool4.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,tool4.GetComponent<tk2dSprite>().color.a-0.05f);
			GameObject.Find ("l3").transform.localScale = new Vector2 (0.5f, 0.5f);
			GameObject.Find ("l3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f,GameObject.Find("l3").GetComponent<tk2dSprite>().color.a+0.04f);

			if(GameManager.Instance.Test6){
				// The second scale tween on each active layer calls animations1 when it completes.
				// With several Test flags set, animations1 can run once per completing tween.
				iTween.ScaleTo(GameObject.Find("layers1"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.Test7){
				iTween.ScaleTo(GameObject.Find("layers2"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.Test8){
				iTween.ScaleTo(GameObject.Find("layers3"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.Test9){
				iTween.ScaleTo(GameObject.Find("layers4"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.Test10){
				iTween.ScaleTo(GameObject.Find("layers5"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			if(GameManager.Instance.Test11){
				iTween.ScaleTo(GameObject.Find("layers6"),iTween.Hash("x",1f,"y",1f, "time", 2f,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","animations1","oncompletetarget",gameObject));
			}
			StartCoroutine (coloring ());
		}
	}
	/// <summary>
	/// Plays the tk2dSpriteAnimator of every layer whose Test flag is set, whichever tween
	/// finished.
	/// </summary>
	void animations1()
	{
		if(GameManager.Instance.Test6){
			GameObject.Find ("layers1").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if(GameManager.Instance.Test7){
			GameObject.Find ("layers2").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if(GameManager.Instance.Test8){
			GameObject.Find ("layers3").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if(GameManager.Instance.Test9){
			GameObject.Find ("layers4").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if(GameManager.Instance.Test10){
			GameObject.Find ("layers5").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
		if(GameManager.Instance.Test11){
			GameObject.Find ("layers6").GetComponent<tk2dSpriteAnimator> ().Play ();
		}
	}

	void stopss()
	{
		// Setting check7 first ends the coloring loop at its next pass. Hiding tool6 and tool7
		// ends their shaking.
		GameManager.Instance.check7 = true;
		tool6.SetActive (false);
		tool7.SetActive (false);
		nextlevels ();
		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("starsound1").GetComponent<AudioSource> ().Play(); 
	}
	void nextlevels()
	{
		// The next button is shown by scaling it to 1. "ok" becomes clickable by giving its 3D
		// BoxCollider a size, where the Vector2 converts to a Vector3 with z = 0.
		GameObject.Find ("nextbtnaction").transform.localScale = new Vector2 (1f, 1f);
		GameObject.Find ("particles").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles2").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("ok").GetComponent<BoxCollider> ().size = new Vector2 (1f, 1f);
	}
	void okaction1()
	{
		AdManager.Instance.ShowAdMobInterstitial ();
		// Loads scene build index 8 right after asking AdManager for an interstitial.
		Application.LoadLevel (8);

	}
	void Update () {
	
	}
}
