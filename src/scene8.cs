/*
 * Runs one scene from flags on the GameManager singleton. Start enlarges the plates whose
 * Test1–Test4 flags are set; for each set Test6–Test11 flag it turns one of j1–j6 into place and
 * swaps the four d11–d44 sprites to that level's set. One second later a matching nextss method
 * starts particles and a fade-in loop, and schedules stopfunctions, which swaps baar for baar2.
 * The s-action, final and next-action methods are not called within this class; they toggle
 * panels, effects and the check21–check24 flags. Update watches those flags to show nextbtns12,
 * and okaction1 shows an ad and loads scene 0.
 */
using UnityEngine;
using System.Collections;

public class scene8 : MonoBehaviour {
	//========================================================
	//----------rotating the plates--->
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	//----->
	public GameObject d11;
	public GameObject d22;
	public GameObject d33;
	public GameObject d44;
	public GameObject baar;
	public GameObject baar2;
	public GameObject mains;
	public GameObject nextbtns;
	public GameObject final1;
	public GameObject final2;
	public GameObject final3;
	public GameObject final4;
	public GameObject baarss;
	public GameObject nextbtns12;
	/// <summary>
	/// Step counter for finalfunctions1, cycling 1 to 5 and then back to 0.
	/// </summary>
	public int counter;
	//---------------------------------->
	void Start () 
	{
		counter=0;
		if(GameManager.Instance.Test1)
		{
			// The Vector2 converts to a Vector3 with z set to 0, so the scale's z becomes 0 here
			// and in every scale assignment below.
			d1.transform.localScale=new Vector2(1.3f,1.3f);
			d11.transform.localScale=new Vector2(0.9f,0.97f);
		}
		if(GameManager.Instance.Test2)
		{
			d2.transform.localScale=new Vector2(1.3f,1.3f);
			d22.transform.localScale=new Vector2(0.9f,1f);
		}
		if(GameManager.Instance.Test3)
		{
			d3.transform.localScale=new Vector2(1.3f,1.3f);
			d33.transform.localScale=new Vector2(0.9f,1f);
		}
		if(GameManager.Instance.Test4)
		{
			d4.transform.localScale=new Vector2(1.3f,1.3f);
			d44.transform.localScale=new Vector2(0.9f,1f);
		}
		//------levels---------->
		if(GameManager.Instance.Test6)
		{

			// The level branches are separate ifs, so if several Test6–Test11 flags are set, each
			// named object turns and gets its delayed method, but the last true branch's sprite
			// names win.
			GameObject.Find ("j1").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			// Turns to local z 90 over 1 second with cubic easing; when done, iTween sends the
			// message nextscene to this object.
			iTween.RotateTo(GameObject.Find("j1"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			// Sprites are looked up by exact name in each sprite's own collection.
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bnana 3"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bnana"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bnana 2"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bnana 1"));
			// The 1-second delay matches the rotation time, so the follow-up starts as the turn
			// ends.
			Invoke("nextss123",1);
		}
		if(GameManager.Instance.Test7)
		{
			GameObject.Find ("j2").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			iTween.RotateTo(GameObject.Find("j2"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("chocolate"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("choclate"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("choclate 1"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("choco"));
			Invoke("nextss1234",1);
		}
		if(GameManager.Instance.Test8)
		{
			GameObject.Find ("j3").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			iTween.RotateTo(GameObject.Find("j3"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes 3"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes 2"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("grapes 1"));
			Invoke("nextss12345",1);
		}
		if(GameManager.Instance.Test9)
		{
			GameObject.Find ("j4").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			iTween.RotateTo(GameObject.Find("j4"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mango 2"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mango"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mango 1"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("donut"));
			Invoke("nextss123456",1);
		}
		if(GameManager.Instance.Test10)
		{
			GameObject.Find ("j5").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			iTween.RotateTo(GameObject.Find("j5"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange 3"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange 2"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("orange 1"));
			Invoke("nextss1234567",1);
		}
		if(GameManager.Instance.Test11)
		{
			GameObject.Find ("j6").transform.localPosition=new Vector2(0.5144393f,-1.405491f);
			iTween.RotateTo(GameObject.Find("j6"), iTween.Hash("z", 90.0f,"islocal", true, "time", 1.0f, "easeType", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));
			d11.GetComponent<tk2dSprite>().SetSprite(d11.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawberry 2"));
			d22.GetComponent<tk2dSprite>().SetSprite(d22.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawberry"));
			d33.GetComponent<tk2dSprite>().SetSprite(d33.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawberry 1"));
			d44.GetComponent<tk2dSprite>().SetSprite(d44.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("strawbrry"));
			Invoke("nextss12345678",1);
		}
	}
	void nextss123()
	{
		// Follow-up for the Test6 level; nextss1234 to nextss12345678 do the same for j2 to j6.
		GameObject.Find ("j1").AddComponent<DownArrowEffect>();
		GameObject.Find ("j1").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		// Fires 6 seconds after this method, 7 seconds after Start.
		Invoke("stopfunctions",6);
		// Starts the endless fade-in of the four d11–d44 sprites.
		StartCoroutine(animationss());
	}
	void nextss1234()
	{
		// Same steps as nextss123, for j2 (Test7).
		GameObject.Find ("j2").AddComponent<DownArrowEffect>();
		GameObject.Find ("j2").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		Invoke("stopfunctions",6);
		StartCoroutine(animationss());
	}
	void nextss12345()
	{
		// Same steps as nextss123, for j3 (Test8).
		GameObject.Find ("j3").AddComponent<DownArrowEffect>();
		GameObject.Find ("j3").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		Invoke("stopfunctions",6);
		StartCoroutine(animationss());
	}
	void nextss123456()
	{
		// Same steps as nextss123, for j4 (Test9).
		GameObject.Find ("j4").AddComponent<DownArrowEffect>();
		GameObject.Find ("j4").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		Invoke("stopfunctions",6);
		StartCoroutine(animationss());
	}
	void nextss1234567()
	{
		// Same steps as nextss123, for j5 (Test10).
		GameObject.Find ("j5").AddComponent<DownArrowEffect>();
		GameObject.Find ("j5").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		Invoke("stopfunctions",6);
		StartCoroutine(animationss());
	}
	void nextss12345678()
	{
		// Same steps as nextss123, for j6 (Test11).
		GameObject.Find ("j6").AddComponent<DownArrowEffect>();
		GameObject.Find ("j6").transform.GetChild(0).GetComponent<ParticleSystem>().Play();
		Invoke("stopfunctions",6);
		StartCoroutine(animationss());
	}
	void stopfunctions()
	{
		// Stops the child particle system of all six j objects, not only the one started.
		// GameObject.Find returns only active objects, so each of j1–j6 must be active here or a
		// NullReferenceException is thrown.
		GameObject.Find ("j6").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("j5").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("j4").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("j3").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("j2").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("j1").transform.GetChild(0).GetComponent<ParticleSystem>().Stop();
		// Swaps baar for baar2 once the effects end.
		baar.SetActive(false);
		baar2.SetActive(true);
	}
	/// <summary>
	/// One pass raises alpha by 0.05 twice over 0.36 seconds, then starts a new pass, so from alpha
	/// 0 the sprites reach 1 after ten passes, about 3.6 seconds. The chain never ends on its own.
	/// </summary>
	IEnumerator animationss()
	{
		yield return new WaitForSeconds(0.13f);
		// The colour is rebuilt as white, so any RGB tint on these sprites is replaced; only alpha
		// carries over.
		d11.GetComponent<tk2dSprite>().color=new Color(1,1,1,d11.GetComponent<tk2dSprite>().color.a+0.05f);
		d22.GetComponent<tk2dSprite>().color=new Color(1,1,1,d22.GetComponent<tk2dSprite>().color.a+0.05f);
		d33.GetComponent<tk2dSprite>().color=new Color(1,1,1,d33.GetComponent<tk2dSprite>().color.a+0.05f);
		d44.GetComponent<tk2dSprite>().color=new Color(1,1,1,d44.GetComponent<tk2dSprite>().color.a+0.05f);
		yield return new WaitForSeconds(0.23f);
		d11.GetComponent<tk2dSprite>().color=new Color(1,1,1,d11.GetComponent<tk2dSprite>().color.a+0.05f);
		d22.GetComponent<tk2dSprite>().color=new Color(1,1,1,d22.GetComponent<tk2dSprite>().color.a+0.05f);
		d33.GetComponent<tk2dSprite>().color=new Color(1,1,1,d33.GetComponent<tk2dSprite>().color.a+0.05f);
		d44.GetComponent<tk2dSprite>().color=new Color(1,1,1,d44.GetComponent<tk2dSprite>().color.a+0.05f);
		// Each pass starts the next as a new coroutine. If several nextss methods run, several
		// chains raise alpha at once.
		StartCoroutine(animationss());
	}

	// Update is called once per frame
	void Update () 
	{
		// The four flags are set by finalfunctions to finalfunctions3 and are held on the shared
		// GameManager instance.
		if(GameManager.Instance.check21 && GameManager.Instance.check22 && GameManager.Instance.check23 && GameManager.Instance.check24)
		{
			nextbtns12.SetActive(true);
			// Clearing check23 makes the test false from the next frame on, so this runs once
			// until finalfunctions2 sets check23 again.
			GameManager.Instance.check23=false;
		}
	}
	/// <summary>
	/// Each s-action shows mains with its own sprite name, shows nextbtns and plays the star
	/// particles and sound; s2action to s7action differ only in that name.
	/// </summary>
	void s1action()
	{
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6 12"));
		nextbtns.SetActive(true);

		// Both objects are found by name on every call, so they must be active in the scene.
		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s2action()
	{
		// Same as s1action with the sprite "4 12".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4 12"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s3action()
	{
		// Same as s1action with the sprite "3 12".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 12"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s4action()
	{
		// Same as s1action with the sprite "1 12".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("1 12"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s5action()
	{
		// Same as s1action with the sprite "2 12".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 12"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s6action()
	{
		// Same as s1action with the sprite "5 12".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5 12"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void s7action()
	{
		// Same as s1action with the sprite "6 11".
		mains.SetActive(true);
		mains.GetComponent<tk2dSprite>().SetSprite(mains.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6 11"));
		nextbtns.SetActive(true);

		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
	}
	void nextaction()
	{
		// Replaces the baar2 panel with baarss.
		baar2.SetActive(false);
		baarss.SetActive(true);
		// nextbtns is destroyed after a 1-second delay, so it stays visible briefly.
		Destroy(nextbtns,1);
	}
	void finalfunctions()
	{
		// Sets one of the four flags Update waits for and shows final3.
		GameManager.Instance.check21=true;
		final3.SetActive(true);
	}
	void finalfunctions1()
	{
		// Each call advances counter and shows the next sprite. From 0, calls one to five show "2
		// 2" to "6 2"; the fifth resets counter to 0, so the sixth shows "2 2" again.
		GameManager.Instance.check22=true;
		final2.SetActive(true);
		counter++;
		GameObject.Find ("starsparticles12").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("starsound1").GetComponent<AudioSource>().Play();
		if(counter ==1)
		{
			final2.GetComponent<tk2dSprite>().SetSprite(final2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("2 2"));
		}
		if(counter ==2)
		{
			final2.GetComponent<tk2dSprite>().SetSprite(final2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("3 2"));
		}
		if(counter ==3)
		{
			final2.GetComponent<tk2dSprite>().SetSprite(final2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("4 2"));
		}
		if(counter ==4)
		{
			final2.GetComponent<tk2dSprite>().SetSprite(final2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("5 2"));
		}
		if(counter ==5)
		{
			final2.GetComponent<tk2dSprite>().SetSprite(final2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("6 2"));
			// The reset keeps counter within 0 to 5, so the checks above stay in range.
			counter=0;
		}
	}
	void finalfunctions2()
	{
		// Sets check23 and shows final4. Because Update clears check23 after all four flags are
		// set, calling this again can show nextbtns12 again.
		GameManager.Instance.check23=true;
		final4.SetActive(true);
	}
	void finalfunctions3()
	{
		// Sets the last of the four flags and shows final1.
		GameManager.Instance.check24=true;
		final1.SetActive(true);
	}
	void nextaction1()
	{
		// Shows the next-level controls, then destroys nextbtns12 after 1 second.
		nextlevels();
		Destroy(nextbtns12,1);
	}
	void nextlevels()
	{
		// Scaling from a Vector2 gives z 0.
		GameObject.Find ("nextbtnaction").transform.localScale=new Vector2(1,1);
		GameObject.Find ("particles").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("particles2").GetComponent<AudioSource>().Play();
		// The Vector2 becomes a Vector3 with z 0, so the ok collider's size is 1 by 1 by 0.
		GameObject.Find ("ok").GetComponent<BoxCollider>().size=new Vector2(1,1);
	}
	void okaction1()
	{
		// Shows the interstitial ad through the HeyZapAdscCall singleton, then loads the scene at
		// build index 0.
		HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd();
		Application.LoadLevel (0);
	}
}
