// Stand-in for the Unity engine's parts that the game's scripts touch: Renderer, AudioSource,
// ParticleSystem, the box colliders, Camera, Input and Application. Nothing is drawn, heard or
// hit-tested here: each keeps the state the scripts read and the host sets.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Renderer : Component {
		/// <summary>The size of the drawn box; the host gives it, as the art would.</summary>
		public Vector3 size;

		/// <summary>A box of that size centred on the object's position.</summary>
		public Bounds bounds { get { return new Bounds (transform.position, size); } }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class BoxCollider : Component {
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}

	public class BoxCollider2D : Behaviour {
	}

	public class Camera : Behaviour {
		public static Camera main { get; } = new Camera ();

		/// <summary>One screen pixel is one world unit.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Input {
		/// <summary>Where the pointer is, in screen pixels; the host sets it.</summary>
		public static Vector3 mousePosition;
	}

	public static class Application {
		/// <summary>Every address OpenURL was given, in order.</summary>
		public static readonly List<string> openedURLs = new List<string> ();

		public static int loadedLevel { get; private set; }

		/// <summary>The level changes now; the scene's objects go at the end of the frame.</summary>
		public static void LoadLevel (int index) {
			loadedLevel = index;
			PlayerLoop.UnloadScene ();
		}

		/// <summary>No browser here: the address is recorded and printed.</summary>
		public static void OpenURL (string url) {
			openedURLs.Add (url);
			Console.WriteLine ("open URL: " + url);
		}
	}
}
