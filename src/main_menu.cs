/*
 * Runs the title screen: shows a banner ad, animates two named scene objects in endless loops, and
 * offers button handlers that open web pages or start the game.
 */
using UnityEngine;
using System.Collections;

public class main_menu : MonoBehaviour {

	// Use this for initialization
	void Start () {

		AdManager.Instance.ShowAdMobBanner ();
		StartCoroutine(bowls());
		iTween.RotateTo(GameObject.Find("arm"), iTween.Hash ("z", 0f, "time", 0.23f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

	}
	IEnumerator bowls()
	{
		
		// Mirrors b1 horizontally every 0.23s, the same period as the arm's ping-pong rotation,
		// and restarts itself to loop.
		yield return new WaitForSeconds (0.23f);
		GameObject.Find("b1").transform.localScale=new Vector2(1f,1f);
		yield return new WaitForSeconds(0.23f);
		GameObject.Find("b1").transform.localScale=new Vector2(-1f,1f);


		StartCoroutine(bowls());
	}


	// Update is called once per frame
	void Update () {
	
	}

	void morebtns()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}
	void playtbnaction()
	{
		HeyZapAdscCall.Instance.ShowHeyzapInterstitialAd ();
		// Loads scene index 1 right after requesting the interstitial ad.
		Application.LoadLevel (1);
	}
	void rateusbtn()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.donut.maker.cooking.kitchen");
	}
}
