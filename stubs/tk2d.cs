// Stand-in for 2D Toolkit's sprite, animator and button: a small working replacement written
// from the game's calls, not the toolkit. Nothing is drawn; each keeps what the scripts set.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData {
	public List<string> spriteNames = new List<string> ();

	/// <summary>The index of the sprite of that name, -1 where there is none.</summary>
	public int GetSpriteIdByName (string name) { return spriteNames.IndexOf (name); }
}

public class tk2dSprite : MonoBehaviour {
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = new Color (1f, 1f, 1f, 1f);
	public int SortingOrder;
	public bool FlipX;

	public void SetSprite (int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public bool Playing { get; private set; }

	public void Play () { Playing = true; }
	public void Stop () { Playing = false; }
}

/// <summary>A click, OnMouseUp, on an enabled button sends messageName to targetObject.</summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseUp () {
		if (enabled && targetObject != null) targetObject.SendMessage (messageName);
	}
}
