// Stand-in for Unity's value types (UnityEngine): only the members the game's scripts call.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		/// <summary>
		/// Each part is printed as plain float text in this stub, unlike Unity, which rounds it to
		/// a fixed number of decimals.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 razlika = target - current;
			float duzina = razlika.magnitude;
			if (duzina <= maxDistanceDelta || duzina == 0) {
				return target;
			}
			return current + razlika / duzina * maxDistanceDelta;
		}
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color Lerp(Color a, Color b, float t) {
			t = Mathf.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
		public override string ToString() { return "RGBA(" + r.ToString("0.000") + ", " + g.ToString("0.000") + ", " + b.ToString("0.000") + ", " + a.ToString("0.000") + ")"; }
	}

	public static class Mathf {
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : (value > max ? max : value); }
	}

	/// <summary>
	/// Unity's Random: Range(int, int) leaves out its upper bound, Range(float, float) takes it in.
	/// </summary>
	public static class Random {
		static System.Random izvor = new System.Random();
		public static void InitState(int seed) { izvor = new System.Random(seed); } // the host's: a seed for repeatable runs
		public static int Range(int min, int max) { return max <= min ? min : izvor.Next(min, max); }
		/// <summary>
		/// NextDouble stays below 1 here, so the result never reaches max, unlike Unity, where max
		/// itself can be returned.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)izvor.NextDouble() * (max - min); }
	}

	public struct GradientColorKey {
		public Color color;
		public float time;
		public GradientColorKey(Color color, float time) { this.color = color; this.time = time; }
	}

	public class Gradient {
		public GradientColorKey[] colorKeys = new GradientColorKey[0];
		/// <summary>
		/// The colour at time t, interpolated between the two keys around it.
		/// </summary>
		public Color Evaluate(float time) {
			if (colorKeys.Length == 0) {
				return Color.white;
			}
			if (time <= colorKeys[0].time) {
				return colorKeys[0].color;
			}
			for (int i = 1; i < colorKeys.Length; i++) {
				if (time <= colorKeys[i].time) {
					GradientColorKey a = colorKeys[i - 1], b = colorKeys[i];
					// Alpha is interpolated from the colour keys' own alpha in this stub, unlike
					// Unity, which takes a gradient's alpha from its separate alpha keys.
					return Color.Lerp(a.color, b.color, (time - a.time) / (b.time - a.time));
				}
			}
			return colorKeys[colorKeys.Length - 1].color;
		}
	}
}
