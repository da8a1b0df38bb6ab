/*
 * Pulses the object forever from its start scale to 0.1 larger on x and y and back, each leg 1s,
 * elastic ease.
 */
using UnityEngine;

public class ScaleBtnEffect12 : MonoBehaviour {



	// Use this for initialization
	void Start () {

		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1f,"y",gameObject.transform.localScale.y+0.1f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));

	}
	

}
