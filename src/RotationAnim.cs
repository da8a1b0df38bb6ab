using UnityEngine;

public class RotationAnim : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Loops a full -360 degree turn at constant speed, forever.
		iTween.RotateBy(gameObject,iTween.Hash("z", -360,"looptype",iTween.LoopType.loop,"speed",110.0f,"easeType",iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
