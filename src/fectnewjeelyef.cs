/*
 * Plays a one-time wobble after about 2.5s: three elastic scale tweens, started 0.2s apart, aim at
 * (1.7, 1.4), then (1.3, 1.8), and finally (1, 1).
 */
using UnityEngine;

public class fectnewjeelyef : MonoBehaviour {

	// Use this for initialization
	void Start () {

		iTween.ScaleTo(gameObject,iTween.Hash("x",1.7f,"y",1.4f,"time",1.5f,"delay",2.5f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(gameObject,iTween.Hash("x",1.3f,"y",1.8f,"time",1.5f,"delay",2.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(gameObject,iTween.Hash("x",1f,"y",1f,"time",1.5f,"delay",2.9f,"easetype",iTween.EaseType.easeOutElastic));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
