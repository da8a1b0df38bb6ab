/*
 * Pulses the object forever from its start scale to 0.1 larger on x and y and back, each leg 0.9s,
 * linear.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {



	// Use this for initialization
	void Start () {

		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1f,"y",gameObject.transform.localScale.y+0.1f,"time",0.9f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));
	
	}
	

}
