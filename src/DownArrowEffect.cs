using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Bobs down a little and back, forever; the pour steps end it with iTween.Stop.
		iTween.MoveTo(gameObject,iTween.Hash("y",gameObject.transform.position.y-0.1f,"time",0.5f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong));

	}

}
