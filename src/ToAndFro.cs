/*
 * Walks the object back and forth forever: after a short pause it moves by (xAxis, yAxis) over
 * time seconds, mirrors its sprite, then moves back the same amount.
 */
using UnityEngine;
using System.Collections;

public class ToAndFro : MonoBehaviour {
	public float xAxis;
	public float yAxis;
	public float time;
	// Use this for initialization
	void Start () {



		StartCoroutine(toandfro());
		}
	
	// Update is called once per frame
	void Update () {

		}




	IEnumerator toandfro()
	{
		yield return new WaitForSeconds(0.1f);
		// The target is read from the current position, so each leg is relative to where the
		// object stands now.
		iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x+xAxis, "y", gameObject.transform.position.y+yAxis, "time", time, "easeType", iTween.EaseType.linear));

		yield return new WaitForSeconds(time);

	        gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
	    	iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x-xAxis, "y", gameObject.transform.position.y-yAxis, "time", time, "easeType", iTween.EaseType.linear));
	    	yield return new WaitForSeconds(time);
		    StartCoroutine(toandfro());
	}

	void onGems(int i)
	{
		GameObject.Find ("gm" + i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
	}

}
