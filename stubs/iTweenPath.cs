// Stand-in for iTween's path component: a named list of nodes laid out in the scene, which
// iTween.MoveTo follows. Written from the game's calls, not the library.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3> ();

	/// <summary>The nodes of the path of that name in the scene, else null.</summary>
	public static Vector3[] GetPath (string requestedName) {
		foreach (MonoBehaviour b in PlayerLoop.behaviours) {
			iTweenPath path = b as iTweenPath;
			if (path != null && !path.destroyed && path.pathName == requestedName) return path.nodes.ToArray ();
		}
		return null;
	}
}
