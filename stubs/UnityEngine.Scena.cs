// Stand-in for Unity's object model and player loop (UnityEngine): GameObject, Transform, components,
// MonoBehaviour messages, SendMessage, coroutines and Invoke. Plain, but it really runs the scripts;
// nothing is drawn. Members marked "host" are not Unity's: the start uses them to play Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
		internal bool unisten;

		/// <summary>
		/// Destruction happens at once here, with its messages sent during the call, unlike Unity,
		/// which defers destroying to the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject) {
				((GameObject)obj).Unisti();
			} else if (obj is Component) {
				Component c = (Component)obj;
				if (c is MonoBehaviour && c.gameObject.activeInHierarchy) {
					((MonoBehaviour)c).Iskljuci();
				}
				if (c is MonoBehaviour) {
					Scena.Pozovi((MonoBehaviour)c, "OnDestroy");
				}
				c.gameObject.komponente.Remove(c);
				c.unisten = true;
			}
		}
		/// <summary>
		/// Does nothing here; in Unity the object survives the loading of a new scene.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
		}
		/// <summary>
		/// As in Unity, a destroyed object counts as false.
		/// </summary>
		public static implicit operator bool(Object obj) {
			// Only this conversion sees destruction: == is not overloaded here, so a destroyed
			// object still compares unequal to null, unlike Unity, where it equals null.
			return obj != null && !obj.unisten;
		}
		public override string ToString() { return name; }
	}

	/// <summary>
	/// Host: the loaded scene and its player loop.
	/// </summary>
	public static class Scena {
		internal static List<GameObject> objekti = new List<GameObject>();
		internal static List<MonoBehaviour> skripte = new List<MonoBehaviour>();
		/// <summary>
		/// While the scene loads, activation sends no messages; Pokreni sends Awake and OnEnable after.
		/// </summary>
		public static bool Ucitava;
		static int frejm;

		public static IEnumerable<GameObject> Objekti { get { return objekti; } }

		/// <summary>
		/// Host: forgets the scene, the time, the input and the loaded PlayerPrefs (a new start of the app).
		/// </summary>
		public static void Isprazni() {
			objekti.Clear();
			skripte.Clear();
			frejm = 0;
			MonoBehaviour.trenutniFrejm = 0;
			Time.Vrati();
			Input.Vrati();
			PlayerPrefs.Zaboravi();
			Application.Vrati();
			AndroidJavaObject.Vrati();
			Microphone.Vrati();
			AudioListener.volume = 1f;
			Debug.Greske.Clear();
		}

		/// <summary>
		/// Host: the scene has loaded: Awake and OnEnable for every active object, in order.
		/// </summary>
		public static void Pokreni() {
			Ucitava = false;
			foreach (GameObject go in objekti.ToList()) {
				if (go.transform.parent == null && go.activeInHierarchy) {
					go.Ukljuci();
				}
			}
		}

		/// <summary>
		/// Host: one frame of deltaTime seconds: Start, Update, then coroutines and Invokes that are due.
		/// </summary>
		public static void Frejm(float sekunde) {
			frejm++;
			MonoBehaviour.trenutniFrejm = frejm;
			Time.Pomeri(sekunde);
			foreach (MonoBehaviour mb in skripte.ToList()) {
				if (mb.Radi && !mb.startovan) {
					mb.startovan = true;
					Pozovi(mb, "Start");
				}
			}
			// Of the per-frame messages only Start and Update are sent here; FixedUpdate and
			// LateUpdate, which Unity's player loop sends, are never called.
			foreach (MonoBehaviour mb in skripte.ToList()) {
				if (mb.Radi && mb.startovan) {
					Pozovi(mb, "Update");
				}
			}
			foreach (MonoBehaviour mb in skripte.ToList()) {
				mb.Nastavi(frejm);
			}
			Input.KrajFrejma();
		}

		/// <summary>
		/// Host: the app goes to the background and quits.
		/// </summary>
		public static void Izadji() {
			foreach (MonoBehaviour mb in skripte.ToList()) {
				if (mb.Radi) {
					Pozovi(mb, "OnApplicationPause", true);
				}
			}
			foreach (MonoBehaviour mb in skripte.ToList()) {
				if (mb.Radi) {
					Pozovi(mb, "OnApplicationQuit");
				}
			}
			PlayerPrefs.Save();
		}

		internal static MethodInfo NadjiMetod(Type tip, string ime, bool saArgumentom) {
			MethodInfo nadjen = null;
			for (Type t = tip; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != ime || m.GetParameters().Length > 1) {
						continue;
					}
					if ((m.GetParameters().Length == 1) == saArgumentom) {
						return m;
					}
					if (nadjen == null) {
						nadjen = m;
					}
				}
			}
			return nadjen;
		}

		internal static object[] Argumenti(MethodInfo m, object arg) {
			ParameterInfo[] p = m.GetParameters();
			if (p.Length == 0) {
				return new object[0];
			}
			if (arg is string && p[0].ParameterType != typeof(string) && p[0].ParameterType != typeof(object)) {
				arg = Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture);
			}
			return new object[] { arg };
		}

		/// <summary>
		/// Calls a message as Unity does: an exception is logged and the loop goes on.
		/// </summary>
		internal static object Pozovi(MonoBehaviour mb, string ime, object arg = null) {
			MethodInfo m = NadjiMetod(mb.GetType(), ime, arg != null);
			if (m == null) {
				return null;
			}
			try {
				return m.Invoke(mb, Argumenti(m, arg));
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return null;
			}
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> komponente = new List<Component>();
		bool aktivan = true;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			transform.go = this;
			komponente.Add(transform);
			Scena.objekti.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktivan; } }
		public bool activeInHierarchy {
			get { return aktivan && !unisten && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			if (value == aktivan) {
				return;
			}
			bool roditelj = transform.parent == null || transform.parent.gameObject.activeInHierarchy;
			if (!value && roditelj) {
				Iskljuci();
			}
			aktivan = value;
			if (value && roditelj) {
				Ukljuci();
			}
		}

		internal void Ukljuci() {
			if (Scena.Ucitava) {
				return;
			}
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				if (!activeInHierarchy) {
					return;
				}
				mb.Probudi();
			}
			foreach (Transform dete in transform.deca.ToList()) {
				if (dete.gameObject.activeSelf && activeInHierarchy) {
					dete.gameObject.Ukljuci();
				}
			}
		}

		internal void Iskljuci() {
			if (Scena.Ucitava) {
				return;
			}
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				mb.Iskljuci();
			}
			// As in Unity, a sound stops with its object.
			foreach (AudioSource zvuk in komponente.OfType<AudioSource>()) {
				zvuk.Stop();
			}
			foreach (Transform dete in transform.deca.ToList()) {
				if (dete.gameObject.activeSelf) {
					dete.gameObject.Iskljuci();
				}
			}
		}

		internal void Unisti() {
			if (unisten) {
				return;
			}
			if (activeInHierarchy) {
				Iskljuci();
			}
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				Scena.Pozovi(mb, "OnDestroy");
			}
			foreach (Transform dete in transform.deca.ToList()) {
				dete.gameObject.Unisti();
			}
			unisten = true;
			transform.SetParent(null);
			Scena.objekti.Remove(this);
			foreach (Component c in komponente) {
				c.unisten = true;
				if (c is MonoBehaviour) {
					Scena.skripte.Remove((MonoBehaviour)c);
				}
			}
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}
		public Component AddComponent(Type tip) {
			Component c = (Component)Activator.CreateInstance(tip);
			c.go = this;
			komponente.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) {
				Scena.skripte.Add(mb);
				foreach (object atr in tip.GetCustomAttributes(typeof(RequireComponent), true)) {
					Type trazi = ((RequireComponent)atr).m_Type0;
					if (GetComponent(trazi) == null) {
						AddComponent(trazi);
					}
				}
				if (activeInHierarchy && !Scena.Ucitava) {
					mb.Probudi();
				}
			}
			return c;
		}
		public T GetComponent<T>() {
			return komponente.OfType<T>().FirstOrDefault();
		}
		public Component GetComponent(Type tip) {
			return komponente.FirstOrDefault(c => tip.IsInstanceOfType(c));
		}

		/// <summary>
		/// The first active object of that name, else null.
		/// </summary>
		public static GameObject Find(string name) {
			// Matches the whole name only; Unity reads a name containing '/' as a path through the
			// hierarchy, which this does not.
			return Scena.objekti.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of an active object; with no receiver it logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			if (!activeInHierarchy) {
				return;
			}
			bool primljeno = false;
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = Scena.NadjiMetod(mb.GetType(), methodName, value != null);
				if (m == null) {
					continue;
				}
				primljeno = true;
				try {
					m.Invoke(mb, Scena.Argumenti(m, value));
				} catch (TargetInvocationException e) {
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			if (!primljeno) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type tip) { return go.GetComponent(tip); }
		public void SendMessage(string methodName, object value = null) { go.SendMessage(methodName, value); }
	}

	public class Transform : Component {
		internal Transform roditelj;
		internal List<Transform> deca = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return roditelj; } set { SetParent(value); } }
		public void SetParent(Transform p) {
			if (roditelj != null) {
				roditelj.deca.Remove(this);
			}
			roditelj = p;
			if (p != null) {
				p.deca.Add(this);
			}
		}
		/// <summary>
		/// The parent's position plus localPosition (no rotation, and scale does not carry).
		/// </summary>
		public Vector3 position {
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}
		public int childCount { get { return deca.Count; } }
		public Transform GetChild(int index) { return deca[index]; }
		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
		public void Translate(Vector3 v) { position = position + v; }
	}

	public class Behaviour : Component {
		bool ukljucen = true;
		public bool enabled {
			get { return ukljucen; }
			set {
				if (value == ukljucen) {
					return;
				}
				ukljucen = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && gameObject.activeInHierarchy && !Scena.Ucitava) {
					if (value) {
						mb.Probudi();
					} else {
						mb.Onemoguci();
					}
				}
			}
		}
	}

	public class Coroutine {
		internal string ime;
		internal Stack<IEnumerator> koraci = new Stack<IEnumerator>();
		internal float doVremena;
		internal int posleFrejma = -1;
		internal bool gotova;
	}

	public class YieldInstruction {
	}

	public class WaitForSeconds : YieldInstruction {
		internal float sekunde;
		public WaitForSeconds(float seconds) { sekunde = seconds; }
	}

	public class MonoBehaviour : Behaviour {
		internal bool probudjen, omogucen, startovan;
		List<Coroutine> korutine = new List<Coroutine>();
		List<KeyValuePair<string, float>> pozivi = new List<KeyValuePair<string, float>>();
		internal static int trenutniFrejm;

		internal bool Radi { get { return enabled && gameObject.activeInHierarchy && !unisten; } }

		internal void Probudi() {
			if (!probudjen) {
				probudjen = true;
				Scena.Pozovi(this, "Awake");
			}
			if (enabled && !omogucen && gameObject.activeInHierarchy) {
				omogucen = true;
				Scena.Pozovi(this, "OnEnable");
			}
		}

		internal void Onemoguci() {
			if (omogucen) {
				omogucen = false;
				Scena.Pozovi(this, "OnDisable");
			}
		}

		/// <summary>
		/// Its object is deactivated: OnDisable, and its coroutines stop.
		/// </summary>
		internal void Iskljuci() {
			Onemoguci();
			StopAllCoroutines();
		}

		public Coroutine StartCoroutine(IEnumerator routine) {
			return Pokreni(routine, null);
		}
		public Coroutine StartCoroutine(string methodName, object value = null) {
			MethodInfo m = Scena.NadjiMetod(GetType(), methodName, value != null);
			if (m == null) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Pokreni((IEnumerator)m.Invoke(this, Scena.Argumenti(m, value)), methodName);
		}

		Coroutine Pokreni(IEnumerator routine, string ime) {
			if (!gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine k = new Coroutine();
			k.ime = ime;
			k.koraci.Push(routine);
			korutine.Add(k);
			Korak(k);
			return k;
		}

		/// <summary>
		/// Runs a coroutine to its next yield and notes what it waits for.
		/// </summary>
		void Korak(Coroutine k) {
			while (k.koraci.Count > 0) {
				IEnumerator e = k.koraci.Peek();
				bool ima;
				try {
					ima = e.MoveNext();
				} catch (Exception ex) {
					Debug.LogException(ex);
					ima = false;
					k.koraci.Clear();
				}
				if (k.gotova) {
					return;
				}
				if (!ima) {
					k.koraci.Pop();
					continue;
				}
				if (e.Current is WaitForSeconds) {
					k.doVremena = Time.time + ((WaitForSeconds)e.Current).sekunde;
					k.posleFrejma = -1;
				} else if (e.Current is IEnumerator) {
					k.koraci.Push((IEnumerator)e.Current);
					continue;
				} else {
					// Any other yielded value, a Coroutine included, resumes on the next frame,
					// unlike Unity, which waits for a yielded Coroutine to finish.
					k.doVremena = 0;
					k.posleFrejma = trenutniFrejm;
				}
				return;
			}
			k.gotova = true;
			korutine.Remove(k);
		}

		internal void Nastavi(int frejm) {
			foreach (Coroutine k in korutine.ToList()) {
				if (k.gotova) {
					continue;
				}
				if (k.posleFrejma >= 0 ? k.posleFrejma < frejm : Time.time >= k.doVremena) {
					Korak(k);
				}
			}
			foreach (KeyValuePair<string, float> p in pozivi.ToList()) {
				if (Time.time >= p.Value && pozivi.Remove(p) && !unisten) {
					Scena.Pozovi(this, p.Key);
				}
			}
		}

		public void StopCoroutine(string methodName) {
			foreach (Coroutine k in korutine.Where(k => k.ime == methodName).ToList()) {
				k.gotova = true;
				korutine.Remove(k);
			}
		}
		public void StopAllCoroutines() {
			foreach (Coroutine k in korutine) {
				k.gotova = true;
			}
			korutine.Clear();
		}

		public void Invoke(string methodName, float time) {
			pozivi.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
		}
		public void CancelInvoke(string methodName) {
			pozivi.RemoveAll(p => p.Key == methodName);
		}
		public void CancelInvoke() {
			pozivi.Clear();
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	public class PropertyAttribute : Attribute {
	}
	public class HeaderAttribute : PropertyAttribute {
		public HeaderAttribute(string header) { }
	}
	/// <summary>
	/// min and max are dropped here; Unity's RangeAttribute keeps them in its min and max fields.
	/// </summary>
	public class RangeAttribute : PropertyAttribute {
		public RangeAttribute(float min, float max) { }
	}
	public class HideInInspector : Attribute {
	}
	public class SerializeField : Attribute {
	}
}
