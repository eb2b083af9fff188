// A plain stand-in for the Unity engine: sound, animation, particles, sprites and texts. Nothing is
// played or drawn: what the scripts start is recorded in Engine.outputs for the host to show.
namespace UnityEngine {

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool mute;
		public float pitch = 1;

		public void Play() {
			Engine.Output("sound " + gameObject.name);
		}

		public void PlayDelayed(float delay) {
			Engine.Output("sound " + gameObject.name + " in " + delay + " s");
		}
	}

	public static class AudioListener {
		public static bool pause { get; set; }
	}

	public class AnimationClip : Object {
		public float length;
	}

	/// <summary>
	/// Plays for the length of its clip. It is sampled after the scripts' Update, so it still
	/// plays in the frame in which it ends.
	/// </summary>
	public class Animation : Component {
		public AnimationClip clip;
		private float end = float.NegativeInfinity;

		public bool isPlaying { get { return Time.time - Time.deltaTime < end; } }

		public void Play() {
			end = Time.time + clip.length;
			Engine.Output("animation " + gameObject.name);
		}

		public void Stop() {
			end = float.NegativeInfinity;
		}
	}

	public class ParticleSystem : Component {
		public float startSpeed;
		public float emissionRate;

		public void Play() {
			Engine.Output("particles " + gameObject.name);
		}
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TrailRenderer : Renderer {
	}

	public class Sprite : Object {
	}

	public class Texture2D : Object {
	}

	public class Font : Object {
	}

	public class TextMesh : Component {
		public string text;
		public Color color;
	}

	public class GUIText : Component {
		public string text;
		public Vector2 pixelOffset;
	}
}
