// Working replacement for ArabicSupport.ArabicFixer, written from its callers: Fix(string) shapes Arabic letters into their presentation forms and reverses the line so a left-to-right text renderer draws it right to left.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ArabicSupport {

	/// <summary>
	/// Shapes Arabic text for renderers that know neither joining nor right-to-left order.
	/// Each letter becomes its isolated, final, initial or medial presentation form, lam followed
	/// by an alef becomes one lam-alef ligature, and the line is reversed. Text without Arabic
	/// letters (U+0600-U+06FF) is left as it is.
	/// </summary>
	public class ArabicFixer {

		// Base letter, isolated, final, initial, medial; 0 where the letter has no such form.
		// Letters without initial/medial forms join only to the letter before them (on the right).
		private static readonly int[,] Oblici = {
			{ 0x0621, 0xFE80, 0,      0,      0      }, // hamza (joins neither side)
			{ 0x0622, 0xFE81, 0xFE82, 0,      0      }, // alef with madda above
			{ 0x0623, 0xFE83, 0xFE84, 0,      0      }, // alef with hamza above
			{ 0x0624, 0xFE85, 0xFE86, 0,      0      }, // waw with hamza above
			{ 0x0625, 0xFE87, 0xFE88, 0,      0      }, // alef with hamza below
			{ 0x0626, 0xFE89, 0xFE8A, 0xFE8B, 0xFE8C }, // yeh with hamza above
			{ 0x0627, 0xFE8D, 0xFE8E, 0,      0      }, // alef
			{ 0x0628, 0xFE8F, 0xFE90, 0xFE91, 0xFE92 }, // beh
			{ 0x0629, 0xFE93, 0xFE94, 0,      0      }, // teh marbuta
			{ 0x062A, 0xFE95, 0xFE96, 0xFE97, 0xFE98 }, // teh
			{ 0x062B, 0xFE99, 0xFE9A, 0xFE9B, 0xFE9C }, // theh
			{ 0x062C, 0xFE9D, 0xFE9E, 0xFE9F, 0xFEA0 }, // jeem
			{ 0x062D, 0xFEA1, 0xFEA2, 0xFEA3, 0xFEA4 }, // hah
			{ 0x062E, 0xFEA5, 0xFEA6, 0xFEA7, 0xFEA8 }, // khah
			{ 0x062F, 0xFEA9, 0xFEAA, 0,      0      }, // dal
			{ 0x0630, 0xFEAB, 0xFEAC, 0,      0      }, // thal
			{ 0x0631, 0xFEAD, 0xFEAE, 0,      0      }, // reh
			{ 0x0632, 0xFEAF, 0xFEB0, 0,      0      }, // zain
			{ 0x0633, 0xFEB1, 0xFEB2, 0xFEB3, 0xFEB4 }, // seen
			{ 0x0634, 0xFEB5, 0xFEB6, 0xFEB7, 0xFEB8 }, // sheen
			{ 0x0635, 0xFEB9, 0xFEBA, 0xFEBB, 0xFEBC }, // sad
			{ 0x0636, 0xFEBD, 0xFEBE, 0xFEBF, 0xFEC0 }, // dad
			{ 0x0637, 0xFEC1, 0xFEC2, 0xFEC3, 0xFEC4 }, // tah
			{ 0x0638, 0xFEC5, 0xFEC6, 0xFEC7, 0xFEC8 }, // zah
			{ 0x0639, 0xFEC9, 0xFECA, 0xFECB, 0xFECC }, // ain
			{ 0x063A, 0xFECD, 0xFECE, 0xFECF, 0xFED0 }, // ghain
			{ 0x0641, 0xFED1, 0xFED2, 0xFED3, 0xFED4 }, // feh
			{ 0x0642, 0xFED5, 0xFED6, 0xFED7, 0xFED8 }, // qaf
			{ 0x0643, 0xFED9, 0xFEDA, 0xFEDB, 0xFEDC }, // kaf
			{ 0x0644, 0xFEDD, 0xFEDE, 0xFEDF, 0xFEE0 }, // lam
			{ 0x0645, 0xFEE1, 0xFEE2, 0xFEE3, 0xFEE4 }, // meem
			{ 0x0646, 0xFEE5, 0xFEE6, 0xFEE7, 0xFEE8 }, // noon
			{ 0x0647, 0xFEE9, 0xFEEA, 0xFEEB, 0xFEEC }, // heh
			{ 0x0648, 0xFEED, 0xFEEE, 0,      0      }, // waw
			{ 0x0649, 0xFEEF, 0xFEF0, 0xFBE8, 0xFBE9 }, // alef maksura (initial/medial from Forms-A)
			{ 0x064A, 0xFEF1, 0xFEF2, 0xFEF3, 0xFEF4 }, // yeh
		};

		// Alef after lam -> lam-alef ligature, isolated and final.
		private static readonly int[,] LamAlef = {
			{ 0x0622, 0xFEF5, 0xFEF6 },
			{ 0x0623, 0xFEF7, 0xFEF8 },
			{ 0x0625, 0xFEF9, 0xFEFA },
			{ 0x0627, 0xFEFB, 0xFEFC },
		};

		private const char Lam = '\u0644';
		private const char Tatweel = '\u0640';
		private const char Zwj = '\u200D';

		private static readonly Dictionary<char, char[]> tabela = NapraviTabelu();

		private static Dictionary<char, char[]> NapraviTabelu() {
			Dictionary<char, char[]> t = new Dictionary<char, char[]>();
			for (int i = 0; i < Oblici.GetLength(0); i++) {
				t[(char)Oblici[i, 0]] = new char[] { (char)Oblici[i, 1], (char)Oblici[i, 2], (char)Oblici[i, 3], (char)Oblici[i, 4] };
			}
			return t;
		}

		public static string Fix(string str) {
			if (string.IsNullOrEmpty(str) || !ImaArapski(str)) {
				return str;
			}
			char[] znaci = Oblikuj(str).ToCharArray();
			System.Array.Reverse(znaci);
			return new string(znaci);
		}

		private static bool ImaArapski(string s) {
			foreach (char c in s) {
				if (c >= '\u0600' && c <= '\u06FF') {
					return true;
				}
			}
			return false;
		}

		// Harakat and other combining marks: they sit on the letter before them and do not break
		// its joining.
		private static bool Providan(char c) {
			UnicodeCategory k = CharUnicodeInfo.GetUnicodeCategory(c);
			return k == UnicodeCategory.NonSpacingMark || k == UnicodeCategory.EnclosingMark;
		}

		// Whether the character joins to the letter after it (its left side in the written word).
		private static bool SpajaLevo(char c) {
			char[] f;
			return c == Tatweel || c == Zwj || (tabela.TryGetValue(c, out f) && f[2] != 0);
		}

		// Whether the character joins to the letter before it (its right side).
		private static bool SpajaDesno(char c) {
			char[] f;
			return c == Tatweel || c == Zwj || (tabela.TryGetValue(c, out f) && f[1] != 0);
		}

		private static int Sledeci(string s, int i) {
			for (i++; i < s.Length; i++) {
				if (!Providan(s[i])) return i;
			}
			return -1;
		}

		private static int Prethodni(string s, int i) {
			for (i--; i >= 0; i--) {
				if (!Providan(s[i])) return i;
			}
			return -1;
		}

		private static int LamAlefRed(char alef) {
			for (int r = 0; r < LamAlef.GetLength(0); r++) {
				if (LamAlef[r, 0] == alef) return r;
			}
			return -1;
		}

		// Replaces letters by their presentation forms, in logical (right-to-left) order.
		private static string Oblikuj(string s) {
			StringBuilder sb = new StringBuilder(s.Length);
			bool[] pojedeno = new bool[s.Length];
			for (int i = 0; i < s.Length; i++) {
				if (pojedeno[i]) continue;
				char c = s[i];
				char[] f;
				if (!tabela.TryGetValue(c, out f)) {
					sb.Append(c);
					continue;
				}
				int p = Prethodni(s, i);
				int n = Sledeci(s, i);
				bool desno = f[1] != 0 && p >= 0 && SpajaLevo(s[p]);
				if (c == Lam && n >= 0 && LamAlefRed(s[n]) >= 0) {
					int r = LamAlefRed(s[n]);
					sb.Append((char)LamAlef[r, desno ? 2 : 1]);
					pojedeno[n] = true;
					continue;
				}
				bool levo = f[2] != 0 && n >= 0 && SpajaDesno(s[n]);
				char oblik;
				if (desno && levo) oblik = f[3];
				else if (desno) oblik = f[1];
				else if (levo) oblik = f[2];
				else oblik = f[0];
				sb.Append(oblik);
			}
			return sb.ToString();
		}
	}
}
