/*
 * Counts INJECT calls in the shared GameManager counter and, on the fifth, reveals the next button
 * with a star burst and sound; later handlers expose the ok control and load scene 3.
 */
using UnityEngine;

public class scene1 : MonoBehaviour {
	public GameObject nextbtn;
	// Use this for initialization
	void Start () {
		GameManager.Instance.counter = 0;

	}
	public void INJECT()
	{
		GameManager.Instance.counter++;
		// Uses ==, so the reward fires only once; calls past five keep counting without effect.
		if (GameManager.Instance.counter == 5) {
			nextbtn.SetActive(true);
		
			GameObject.Find("starsparticles").GetComponent<ParticleSystem>().Play();
			GameObject.Find("starsound").GetComponent<AudioSource>().Play();
		
		}
	}
	void nextbtnaction()
	{

		nextlevels ();
		Destroy (nextbtn, 1f);
	}
	void nextlevels()
	{
		GameObject.Find("nextbtnaction").transform.localScale=new Vector2(1f,1f);
		GameObject.Find("ok").GetComponent<BoxCollider>().size=new Vector2(1f,1f);
	}

	void okaction1()
	{
		AdManager.Instance.ShowAdMobInterstitial ();
		Application.LoadLevel (3);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
