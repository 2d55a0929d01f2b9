// Stand-in for Unity's engine services (UnityEngine): time, input, screen, camera, physics, PlayerPrefs,
// Resources, Debug, Application, the Android bridge, the microphone and Social. Only what the game's scripts
// call, plus the host members (marked "host") through which the start plays Unity's and Android's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeScale = 1f;
		internal static void Vrati() { time = 0; deltaTime = 0; realtimeSinceStartup = 0; timeScale = 1f; }
		internal static void Pomeri(float sekunde) {
			deltaTime = sekunde * timeScale;
			time += deltaTime;
			realtimeSinceStartup += sekunde;
		}
	}

	public enum KeyCode { None, Escape, G, T }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Set by the host frame by frame; Down and Up last one frame.
	/// </summary>
	public static class Input {
		public static Vector3 mousePosition;
		static bool[] drzi = new bool[3], dole = new bool[3], gore = new bool[3];
		static HashSet<KeyCode> tasteri = new HashSet<KeyCode>(), tasteriDole = new HashSet<KeyCode>(), tasteriGore = new HashSet<KeyCode>();
		static List<Touch> dodiri = new List<Touch>();

		public static bool GetMouseButton(int button) { return drzi[button]; }
		public static bool GetMouseButtonDown(int button) { return dole[button]; }
		public static bool GetMouseButtonUp(int button) { return gore[button]; }
		public static bool GetKey(KeyCode key) { return tasteri.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return tasteriDole.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return tasteriGore.Contains(key); }
		public static int touchCount { get { return dodiri.Count; } }
		public static Touch GetTouch(int index) { return dodiri[index]; }

		/// <summary>
		/// Host: presses or releases a mouse button for the next frame.
		/// </summary>
		public static void Mis(int button, bool pritisnut) {
			if (pritisnut && !drzi[button]) {
				dole[button] = true;
			} else if (!pritisnut && drzi[button]) {
				gore[button] = true;
			}
			drzi[button] = pritisnut;
		}
		/// <summary>
		/// Host: presses or releases a key for the next frame.
		/// </summary>
		public static void Taster(KeyCode key, bool pritisnut) {
			if (pritisnut && tasteri.Add(key)) {
				tasteriDole.Add(key);
			} else if (!pritisnut && tasteri.Remove(key)) {
				tasteriGore.Add(key);
			}
		}
		/// <summary>
		/// Host: the fingers on the screen this frame.
		/// </summary>
		public static void Dodiri(params Touch[] touches) {
			dodiri = touches.ToList();
		}
		internal static void KrajFrejma() {
			Array.Clear(dole, 0, 3);
			Array.Clear(gore, 0, 3);
			tasteriDole.Clear();
			tasteriGore.Clear();
		}
		internal static void Vrati() {
			Array.Clear(drzi, 0, 3);
			KrajFrejma();
			tasteri.Clear();
			dodiri.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Screen {
		public static int width = 1080; // host: set by the host
		public static int height = 1920;
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;
		public float nearClipPlane = 0.3f;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				return Scena.objekti.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}
		float Jedinica { get { return orthographicSize * 2f / Screen.height; } }
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Jedinica, c.y + (p.y - Screen.height / 2f) * Jedinica, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w) {
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / Jedinica + Screen.width / 2f, (w.y - c.y) / Jedinica + Screen.height / 2f, w.z - c.z);
		}
		/// <summary>
		/// From the near plane straight ahead, as an orthographic camera casts; the point's z is not used.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) {
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(o, Vector3.forward);
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit {
		public Transform transform;
	}

	public static class Physics {
		/// <summary>
		/// The nearest active object with an enabled BoxCollider whose box the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float najblize = float.MaxValue;
			foreach (GameObject go in Scena.objekti) {
				BoxCollider b = go.GetComponent<BoxCollider>();
				if (b == null || !b.enabled || !go.activeInHierarchy) {
					continue;
				}
				Vector3 sredina = go.transform.position + b.center;
				float ulaz = 0, izlaz = maxDistance;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] s = { sredina.x, sredina.y, sredina.z }, v = { b.size.x / 2, b.size.y / 2, b.size.z / 2 };
				bool pogodak = true;
				for (int i = 0; i < 3 && pogodak; i++) {
					if (Math.Abs(d[i]) < 1e-6f) {
						pogodak = Math.Abs(o[i] - s[i]) <= v[i];
						continue;
					}
					float t1 = (s[i] - v[i] - o[i]) / d[i], t2 = (s[i] + v[i] - o[i]) / d[i];
					ulaz = Math.Max(ulaz, Math.Min(t1, t2));
					izlaz = Math.Min(izlaz, Math.Max(t1, t2));
					pogodak = ulaz <= izlaz;
				}
				if (pogodak && ulaz < najblize) {
					najblize = ulaz;
					hitInfo.transform = go.transform;
				}
			}
			return hitInfo.transform != null;
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Raycast(new Ray(origin, direction), out hitInfo, float.PositiveInfinity);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
	}

	/// <summary>
	/// Kept in a file in the working directory: read at first use, written by Save.
	/// </summary>
	public static class PlayerPrefs {
		public static string Fajl = "PlayerPrefs.txt"; // host: where the prefs are kept
		static Dictionary<string, object> vrednosti;

		static Dictionary<string, object> Vrednosti {
			get {
				if (vrednosti == null) {
					vrednosti = new Dictionary<string, object>();
					if (File.Exists(Fajl)) {
						foreach (string red in File.ReadAllLines(Fajl)) {
							string[] d = red.Split('\t');
							if (d.Length == 3) {
								vrednosti[Uri.UnescapeDataString(d[0])] = d[1] == "i" ? int.Parse(d[2], CultureInfo.InvariantCulture) : d[1] == "f" ? (object)float.Parse(d[2], CultureInfo.InvariantCulture) : Uri.UnescapeDataString(d[2]);
							}
						}
					}
				}
				return vrednosti;
			}
		}
		static T Uzmi<T>(string key, T defaultValue) {
			object v;
			return Vrednosti.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}
		public static int GetInt(string key, int defaultValue = 0) { return Uzmi(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0f) { return Uzmi(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Uzmi(key, defaultValue); }
		public static void SetInt(string key, int value) { Vrednosti[key] = value; }
		public static void SetFloat(string key, float value) { Vrednosti[key] = value; }
		public static void SetString(string key, string value) { Vrednosti[key] = value; }
		public static bool HasKey(string key) { return Vrednosti.ContainsKey(key); }
		public static void DeleteKey(string key) { Vrednosti.Remove(key); }
		public static void DeleteAll() { Vrednosti.Clear(); }
		public static void Save() {
			File.WriteAllLines(Fajl, Vrednosti.Select(p => Uri.EscapeDataString(p.Key) + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t"
				+ (p.Value is string ? Uri.EscapeDataString((string)p.Value) : Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
		}
		/// <summary>
		/// Host: every key and value, for printing.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, object>> Sve { get { return Vrednosti.OrderBy(p => p.Key, StringComparer.Ordinal); } }
		internal static void Zaboravi() { vrednosti = null; }
	}

	public static class Resources {
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources"); // host: the Resources folder

		/// <summary>
		/// The file of that name, any extension: text gives a TextAsset, an image a Texture2D, missing null.
		/// </summary>
		public static Object Load(string path) {
			string dir = Path.GetDirectoryName(Path.Combine(Folder, path));
			if (!Directory.Exists(dir)) {
				return null;
			}
			string fajl = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
			if (fajl == null) {
				return null;
			}
			string ext = Path.GetExtension(fajl).ToLowerInvariant();
			if (ext == ".png" || ext == ".jpg" || ext == ".jpeg") {
				Texture2D t = new Texture2D(1, 1);
				t.name = Path.GetFileName(path);
				return t;
			}
			TextAsset a = new TextAsset(File.ReadAllText(fajl));
			a.name = Path.GetFileName(path);
			return a;
		}
		public static void UnloadUnusedAssets() {
		}
	}

	public class TextAsset : Object {
		string text;
		public TextAsset(string text) { this.text = text; }
		public override string ToString() { return text; }
	}

	public static class Debug {
		/// <summary>
		/// Host: the errors logged, for the tests.
		/// </summary>
		public static List<string> Greske = new List<string>();
		public static bool Tiho; // host: no console output
		public static void Log(object message) {
			if (!Tiho) {
				Console.WriteLine(message);
			}
		}
		public static void LogError(object message) {
			Greske.Add(Convert.ToString(message));
			Log("Error: " + message);
		}
		public static void LogException(Exception e) { LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
	}

	public enum RuntimePlatform { Android, IPhonePlayer, WindowsEditor }

	/// <summary>
	/// LoadLevel and OpenURL are logged and kept: no other scene is in this project.
	/// </summary>
	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static List<int> UcitaniNivoi = new List<int>(); // host: the levels asked for
		public static List<string> OtvoreniLinkovi = new List<string>(); // host: the links opened
		public static void LoadLevel(int index) {
			Debug.Log("Application.LoadLevel(" + index + ")");
			UcitaniNivoi.Add(index);
		}
		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL(" + url + ")");
			OtvoreniLinkovi.Add(url);
		}
		internal static void Vrati() { platform = RuntimePlatform.Android; UcitaniNivoi.Clear(); OtvoreniLinkovi.Clear(); }
	}

	/// <summary>
	/// The Android side: each Call is logged with its arguments; Call&lt;T&gt; gives the default, but for the
	/// package manager, whose launch intent is found only for packages the host marked installed.
	/// </summary>
	public class AndroidJavaObject : IDisposable {
		public static List<string> Pozivi = new List<string>(); // host: every call made
		public static HashSet<string> InstaliraniPaketi = new HashSet<string>(); // host: what is installed
		string klasa;

		public AndroidJavaObject(string className, params object[] args) { klasa = className; }
		public void Call(string methodName, params object[] args) {
			Zabelezi(methodName, args);
		}
		public T Call<T>(string methodName, params object[] args) {
			Zabelezi(methodName, args);
			if (methodName == "getPackageManager") {
				return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
			}
			if (methodName == "getLaunchIntentForPackage" && InstaliraniPaketi.Contains(Convert.ToString(args[0]))) {
				return (T)(object)new AndroidJavaObject("android.content.Intent");
			}
			return default(T);
		}
		public T GetStatic<T>(string fieldName) {
			if (typeof(T) == typeof(AndroidJavaObject)) {
				return (T)(object)new AndroidJavaObject(fieldName);
			}
			return default(T);
		}
		void Zabelezi(string methodName, object[] args) {
			string poziv = methodName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
			Pozivi.Add(poziv);
			Debug.Log("Android: " + poziv);
		}
		public void Dispose() {
		}
		internal static void Vrati() { Pozivi.Clear(); InstaliraniPaketi.Clear(); }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}

	/// <summary>
	/// One device, unless the host takes it away; what it hears comes from the host.
	/// </summary>
	public static class Microphone {
		public static string[] devices = { "Mikrofon" };
		/// <summary>
		/// Host: the loudness of what the microphone hears now (0 silence).
		/// </summary>
		public static float Glas;
		static AudioClip snimak;
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) {
			snimak = new AudioClip();
			snimak.name = "Microphone";
			snimak.mikrofon = true;
			snimak.length = lengthSec;
			return snimak;
		}
		public static void End(string deviceName) { snimak = null; }
		public static bool IsRecording(string deviceName) { return snimak != null; }
		public static int GetPosition(string deviceName) { return snimak != null ? 1 : 0; }
		public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = 0; maxFreq = 0; }
		internal static void Vrati() { Glas = 0; snimak = null; devices = new[] { "Mikrofon" }; }
	}

	namespace SocialPlatforms {
		public interface ILocalUser {
			bool authenticated { get; }
			void Authenticate(Action<bool> callback);
		}
	}

	/// <summary>
	/// Sign-in and leaderboards, not rebuilt: Authenticate answers not signed in; ReportScore logs and answers false.
	/// </summary>
	public static class Social {
		class Korisnik : SocialPlatforms.ILocalUser {
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
		}
		public static SocialPlatforms.ILocalUser localUser = new Korisnik();
		public static void ReportScore(long score, string board, Action<bool> callback) {
			Debug.Log("Social.ReportScore(" + score + ", " + board + ")");
			callback(false);
		}
	}

	public static class GUI {
		public static bool Button(Rect position, string text) { return false; }
	}
}
