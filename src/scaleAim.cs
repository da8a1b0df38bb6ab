using UnityEngine;

public class scaleAim : MonoBehaviour {
	public float x;
	public float y;
	public float time;
	// Use this for initialization
	void Start () {

		// Pulses 0.1 above the starting scale, elastic, 0.7 s each way, forever.
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1f,"y",gameObject.transform.localScale.y+0.1f,"time",0.7f,"loopType",iTween.LoopType.pingPong,"easeType",iTween.EaseType.easeOutElastic));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
