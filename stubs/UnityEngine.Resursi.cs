// Stand-in for Unity's assets, sound, animation, rendering and UI types (UnityEngine, UnityEngine.Audio,
// UnityEngine.UI, UnityEngine.SceneManagement): they hold their values; nothing is drawn or sounds.
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length = 1f;
		internal bool mikrofon;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public float time;
		public int Pokretanja; // host: how often it started from the beginning
		bool svira, pauza;
		float pocetak;

		public bool isPlaying {
			get { return svira && !pauza && clip != null && (loop || Time.time - pocetak < clip.length); }
		}
		/// <summary>
		/// Starts from the beginning, or goes on where Pause held it.
		/// </summary>
		public void Play() {
			if (pauza) {
				pocetak = Time.time - time;
			} else {
				pocetak = Time.time;
				time = 0;
				Pokretanja++;
			}
			pauza = false;
			svira = true;
		}
		public void Stop() {
			svira = false;
			pauza = false;
			time = 0;
		}
		public void Pause() {
			if (isPlaying) {
				time = Time.time - pocetak;
				pauza = true;
			}
		}
		/// <summary>
		/// The microphone's signal while this plays the recording microphone's clip; silence otherwise.
		/// </summary>
		public void GetOutputData(float[] samples, int channel) {
			// Unlike Unity, which fills samples with what the source really outputs, this writes
			// the microphone level Microphone.Glas with alternating sign, or zeros.
			float glas = isPlaying && clip.mikrofon && Microphone.IsRecording(null) ? Microphone.Glas : 0f;
			for (int i = 0; i < samples.Length; i++) {
				samples[i] = i % 2 == 0 ? glas : -glas;
			}
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class Animator : Behaviour {
		Dictionary<string, int> brojevi = new Dictionary<string, int>();
		Dictionary<string, bool> zastavice = new Dictionary<string, bool>();
		public void SetInteger(string name, int value) { brojevi[name] = value; }
		public int GetInteger(string name) { int v; return brojevi.TryGetValue(name, out v) ? v : 0; }
		public void SetBool(string name, bool value) { zastavice[name] = value; }
		public bool GetBool(string name) { bool v; return zastavice.TryGetValue(name, out v) && v; }
		public void StartPlayback() { }
		public void StopPlayback() { }
	}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] {
			get {
				AnimationState s;
				if (!stanja.TryGetValue(name, out s)) {
					stanja[name] = s = new AnimationState();
				}
				return s;
			}
		}
		/// <summary>
		/// Always true and plays nothing, unlike Unity, which returns false when the animation
		/// cannot be played.
		/// </summary>
		public bool Play(string animation) {
			return true;
		}
	}

	public class ParticleSystem : Component {
		public int maxParticles = 1000;
		public Color startColor = Color.white;
		public int Emitovano; // host: particles emitted
		public void Emit(int count) { Emitovano += count; }
	}

	public struct ParticleCollisionEvent {
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object {
		public Texture2D texture;
		/// <summary>
		/// rect and pivot are ignored here, unlike Unity, which uses them to cut and place the
		/// sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			Sprite s = new Sprite();
			s.texture = texture;
			return s;
		}
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Font : Object {
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
		public Font font;
	}

	public class RectTransform : Component {
		public Vector2 sizeDelta;
		public Vector2 offsetMin;
		public Vector2 offsetMax;
		public Rect rect { get { return new Rect(0, 0, sizeDelta.x, sizeDelta.y); } }
	}
}

namespace UnityEngine.Audio {
	public class AudioMixer : Object {
		Dictionary<string, float> vrednosti = new Dictionary<string, float>();
		/// <summary>
		/// Any name is stored and gives true, unlike Unity, which returns false for a parameter the
		/// mixer does not expose.
		/// </summary>
		public bool SetFloat(string name, float value) { vrednosti[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return vrednosti.TryGetValue(name, out value); }
	}
}

namespace UnityEngine.UI {
	public class Graphic : Behaviour {
	}

	public class Text : Graphic {
		public string text = "";
		public Font font;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class RawImage : Graphic {
		public Texture texture;
		public Texture mainTexture { get { return texture; } }
	}

	public class InputField : Behaviour {
		public Graphic placeholder;
	}
}

namespace UnityEngine.SceneManagement {
	/// <summary>
	/// The scripts name this namespace and call nothing in it.
	/// </summary>
	public static class SceneManager {
	}
}
