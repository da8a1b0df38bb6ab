using UnityEngine;

public class punchScale : MonoBehaviour {

	public float x;
	public float y;
	public float time;
	// Use this for initialization
	void Start () {
		// Repeats a scale punch of fixed amounts every time seconds.
		iTween.PunchScale(gameObject,iTween.Hash("x",0.3324783f,"y",-3.150789f,"time",time,"loopType",iTween.LoopType.loop));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
