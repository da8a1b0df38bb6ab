/*
 * Runs a cooking sequence one tool at a time: each tool becomes draggable and pulsing, a public
 * callback starts its timed salt, pour or egg animation, and the finish unlocks the next tool.
 * Steps chain through Invoke by method name and iTween oncomplete callbacks, so renaming a step
 * method breaks the chain without a compile error. The last step mixes for 7s and then loads scene
 * 4.
 */
using UnityEngine;
using System.Collections;

public class scene2 : MonoBehaviour {
	public GameObject a1;

	public GameObject tool1;
	public GameObject tool2;
	public GameObject tool3;
	public GameObject tool4;
	public GameObject tool5;
	public GameObject tool6;
	public GameObject tool7;
	public GameObject tray;


	// Use this for initialization
	void Start () {
	
		// Only tool1 is usable at start; each later tool gets DDrag and the pulse in the step that
		// unlocks it.
		tool1.AddComponent<DDrag>();
		tool1.AddComponent<ScaleBtnEffect12>();
	}
	public void bowlrotate()
	{
		tool1.transform.localScale=new Vector2(1.3f,1.3f);
		Invoke("toolnext",1f);
	}
	void toolnext()
	{
		tool2.AddComponent<DDrag>();
		tool2.AddComponent<ScaleBtnEffect12> ();
	}
	public void bowlrotate1()
	{
		Invoke("playsalt",1f);
	}
	void playsalt(){
		// Salt pours for 3s: particles and sound start here and playsalt1 stops them.
		tool2.AddComponent<DownArrowEffect>();
	
		GameObject.Find("t2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("saltsound").GetComponent<AudioSource>().Play();
		Invoke("playsalt1",3f);

	
	}
	void playsalt1()
	{
		// Stops every iTween tween on tool2, including the pulse from ScaleBtnEffect12, before
		// rotating it back upright.
		iTween.Stop(tool2);




		GameObject.Find("t2").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("saltsound").GetComponent<AudioSource>().Stop();
		// oncompletetarget sends the nextscene callback to this object; without it iTween would
		// send it to the tweened tool2 instead.
		iTween.RotateTo(tool2,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene","oncompletetarget",gameObject));


	}

	void nextscene()
	{
		// tool2 is destroyed only after its return rotation finishes, and tool3 unlocks 1s later.
		Destroy (tool2);
		Invoke ("thirrdtool", 1f);
	}
	void thirrdtool()
	{
		tool3.AddComponent<DDrag>();
		tool3.AddComponent<ScaleBtnEffect12> ();
	}
	public void bowlrotate2()
	{
		
		Invoke("kmilk1",1f);
	}
	void kmilk1()
	{
		GameObject.Find("m1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Play();
		// Grows l1 to scale (1, 1) over 2s while milk pours; the pour is cut 3s after it starts.
		iTween.ScaleTo(GameObject.Find("l1"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		Invoke("sugarparticles",3f);
	}
	void sugarparticles()
	{
		GameObject.Find("m1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(tool3,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene12","oncompletetarget",gameObject));



	
	}
	void nextscene12()
	{
		Destroy (tool3);
		// tool4 gets its tk2dButton enabled instead of DDrag.
		tool4.GetComponent<tk2dButton> ().enabled = true;
		tool4.AddComponent<ScaleBtnEffect12> ();
	}
	void tool4action()
	{
		// Stops the pulse tween and removes its component before tool4 follows the iTweenPath
		// named path for 1s.
		iTween.Stop (tool4);
		Destroy (tool4.GetComponent<ScaleBtnEffect12>());
		iTween.MoveTo (tool4, iTween.Hash ("path", iTweenPath.GetPath ("path"), "time", 1f, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.none,"oncomplete","addeffect123","oncompletetarget",gameObject));

	}
	void addeffect123()
	{
		GameObject.Find ("eggbreak").GetComponent<AudioSource> ().Play ();
		// Shows the broke egg sprite for 0.23s, then nextspritess switches back to the egg sprite
		// and moves tool4 to a fixed local position.
		tool4.GetComponent<tk2dSprite> ().SetSprite (tool4.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("broke egg"));
		Invoke ("nextspritess", 0.23f);
	
	}
	void nextspritess()
	{
		tool4.GetComponent<tk2dSprite> ().SetSprite (tool4.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("egg"));
		iTween.MoveTo (tool4, iTween.Hash ("x", -0.1926125f, "y", -2.013194f, "islocal", true, "time", 0.7, "easeType", iTween.EaseType.linear));
		Invoke ("nexttool5", 1f);
	}
	void nexttool5()
	{
		tool5.AddComponent<DDrag>();
		tool5.AddComponent<ScaleBtnEffect12> ();
	}
	public void bowlrotate4()
	{
		
		Invoke("kmilk12",1f);
	}
	void kmilk12()
	{
		GameObject.Find("w1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("l2"),iTween.Hash("x",1f,"y",1f,"time",2f,"easetype",iTween.EaseType.linear));
		Invoke("sugarparticles1",3f);
	}
	void sugarparticles1()
	{
		GameObject.Find("w1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("pouringsound").GetComponent<AudioSource>().Stop();
		iTween.RotateTo(tool5,iTween.Hash("z",0f,"islocal",true,"time",0.7,"easeType",iTween.EaseType.linear,"looptype",iTween.LoopType.none,"oncomplete","nextscene1233","oncompletetarget",gameObject));



	
	}
	void nextscene1233()
	{
		Destroy (tool5);
		// Final step: the tray and tools 6 and 7 appear, pulsing and draggable, and the bowl's 2D
		// collider is enabled.
		tray.SetActive (true);
		tool6.SetActive (true);
		tool7.SetActive (true);
		tool7.AddComponent<ScaleBtnEffect12> ();
		tool6.AddComponent<ScaleBtnEffect12> ();
		tool7.AddComponent<DDrag> ();
		tool6.AddComponent<DDrag> ();
		GameObject.Find ("bowl").GetComponent<BoxCollider2D> ().enabled = true;


	}
	public void spinings()
	{
		// check2 and check1 decide independently whether tool7 and tool6 shake, so both, one or
		// neither may shake.
		if (GameManager.Instance.check2) {
			iTween.ShakeScale (tool7, iTween.Hash ("x", 0.06f, "y", 0.06f, "time", 0.7f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.pingPong));
		} 

		if (GameManager.Instance.check1) {
			iTween.ShakeScale (tool6, iTween.Hash ("x", 0.06f, "y", 0.06f, "time", 0.7f, "easetype", iTween.EaseType.easeInBack, "looptype", iTween.LoopType.pingPong));
		} 
		StartCoroutine (coloring ());
		// Mixing always ends 7s after spinings, whatever the coloring state.
		Invoke ("stopss", 7f);
	
	}
	IEnumerator coloring()
	{
		// Runs only while check7 is false; if it is already true when spinings runs, nothing
		// fades.
		if (GameManager.Instance.check7 == false) {

			yield return new WaitForSeconds (0.3f);
			// Each 0.3s half-step mirrors tool4, l1 and l2 and lowers their alpha by 0.05, so one
			// 0.6s cycle removes 0.1; from alpha 1 they reach 0 after 10 cycles, 6s, inside the 7s
			// window.
			tool4.transform.localScale = new Vector2 (-1f, 1f);
			GameObject.Find ("l1").transform.localScale = new Vector2 (-1f, 1f);
			GameObject.Find ("l2").transform.localScale = new Vector2 (-1f, 1f);
			GameObject.Find ("l1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("l1").GetComponent<tk2dSprite> ().color.a - 0.05f);
			GameObject.Find ("l2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("l2").GetComponent<tk2dSprite> ().color.a - 0.05f);
			tool4.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, tool4.GetComponent<tk2dSprite>().color.a - 0.05f);
			GameObject.Find("l3").transform.localScale=new Vector2(-0.5f,0.5f);
			// l3 gains 0.05 here and 0.04 below, 0.09 per cycle; from alpha 0 it reaches 0.9 after
			// 10 cycles.
			GameObject.Find ("l3").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, GameObject.Find ("l3").GetComponent<tk2dSprite> ().color.a+0.05f);
			yield return new WaitForSeconds (0.3f);
			tool4.transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("l1").transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("l2").transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("l1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("l1").GetComponent<tk2dSprite> ().color.a - 0.05f);
			GameObject.Find ("l2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, GameObject.Find ("l2").GetComponent<tk2dSprite> ().color.a - 0.05f);
			tool4.GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, tool4.GetComponent<tk2dSprite>().color.a - 0.05f);
			GameObject.Find("l3").transform.localScale=new Vector2(0.5f,0.5f);

			GameObject.Find ("l3").GetComponent<tk2dSprite> ().color=new Color (1f, 1f, 1f, GameObject.Find ("l3").GetComponent<tk2dSprite> ().color.a+0.04f);
			// Each cycle starts a new coroutine, so the loop goes on until check7 turns true or
			// the scene unloads.
			StartCoroutine (coloring ());
		}
	}
	void stopss()
	{
		// Setting check7 ends the coloring loop at its next check.
		GameManager.Instance.check7 = true;
		tool6.SetActive (false);
		tool7.SetActive (false);
		AdManager.Instance.ShowAdMobInterstitial ();
		Application.LoadLevel (4);
	}

	// Update is called once per frame
	void Update () {

	}
}
