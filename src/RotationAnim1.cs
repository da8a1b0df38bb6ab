using UnityEngine;

public class RotationAnim1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Turns the other way from RotationAnim, and faster: 260 against 110.
		iTween.RotateBy(gameObject,iTween.Hash("z", 360,"looptype",iTween.LoopType.loop,"speed",260.0f,"easeType",iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
