// Stand-in for the outside Persian text plugin: written from the game's callers; joins Arabic-script letters and lays lines out for a left-to-right renderer.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PersianFix
{
	public static class Persian
	{
		// Letter -> presentation forms { isolated, final, initial, medial }; 1 form = non-joining, 2 = right-joining, 4 = dual-joining.
		static readonly Dictionary<char, char[]> forms = BuildForms();
		const string Alefs = "\u0622\u0623\u0625\u0627";
		const string LamAlefs = "\uFEF5\uFEF7\uFEF9\uFEFB";
		const string Mirrors = "()[]{}<>\u00AB\u00BB";
		const string Terminators = "#$%\u00B0\u00A3\u066A\u2030\u20AC";

		public static string Fix(string text, int lineLength)
		{
			if (!HasArabic(text))
				return text;
			var lines = new List<string>();
			foreach (string paragraph in text.Replace("\r", "").Split('\n'))
				Wrap(paragraph, lineLength, lines);
			for (int i = 0; i < lines.Count; i++)
				lines[i] = FixLine(lines[i], true, false);
			return string.Join("\n", lines);
		}

		// Shapes one line and puts it in visual order; also used by ArabicFixer.Fix.
		internal static string FixLine(string line, bool keepMarks, bool hinduDigits)
		{
			if (!HasArabic(line))
				return line;
			var sb = new StringBuilder(line.Length);
			foreach (char c in line)
			{
				if (keepMarks || !IsMark(c) || !IsArabic(c))
					sb.Append(hinduDigits && c >= '0' && c <= '9' ? (char)(c - '0' + 0x0660) : c);
			}
			return Reorder(Shape(sb.ToString()));
		}

		internal static bool HasArabic(string text)
		{
			foreach (char c in text ?? "")
			{
				if (IsArabic(c) && char.IsLetter(c))
					return true;
			}
			return false;
		}

		static bool IsArabic(char c) => (c >= '\u0600' && c <= '\u06FF') || (c >= '\u0750' && c <= '\u077F')
			|| (c >= '\u08A0' && c <= '\u08FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFC');

		static bool IsMark(char c) => CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark;

		// Number of joined forms of the letter at i (4 joins both sides, 2 joins the previous letter only), 0 if none.
		static int Kind(string s, int i) => i >= 0 && forms.TryGetValue(s[i], out char[] f) ? f.Length : 0;

		static bool IsEuropean(string s, char[] t, int i) => i >= 0 && i < s.Length && (t[i] == 'E' || (t[i] == 'L' && char.IsDigit(s[i])));

		static Dictionary<char, char[]> BuildForms()
		{
			var map = new Dictionary<char, char[]>();
			Add(map, '\u0621', 0xFE80, "12222424244444222244444444"); // hamza .. ghain
			Add(map, '\u0641', 0xFED1, "4444444224"); // feh .. yeh
			Add(map, '\u067E', 0xFB56, "4"); // peh
			Add(map, '\u0686', 0xFB7A, "4"); // tcheh
			Add(map, '\u0698', 0xFB8A, "2"); // jeh
			Add(map, '\u06A9', 0xFB8E, "4"); // keheh
			Add(map, '\u06AF', 0xFB92, "4"); // gaf
			Add(map, '\u06C0', 0xFBA4, "2"); // heh with yeh above
			Add(map, '\u06CC', 0xFBFC, "4"); // farsi yeh
			map['\u0649'] = new[] { '\uFEEF', '\uFEF0', '\uFBE8', '\uFBE9' };
			map['\u0640'] = new[] { '\u0640', '\u0640', '\u0640', '\u0640' }; // tatweel joins both sides
			map['\u200D'] = new[] { '\u200D', '\u200D', '\u200D', '\u200D' }; // zero width joiner, dropped after shaping
			return map;
		}

		// Adds consecutive letters from 'first' whose forms follow one another from 'code'; counts holds each letter's number of forms.
		static void Add(Dictionary<char, char[]> map, char first, int code, string counts)
		{
			for (int i = 0; i < counts.Length; i++)
			{
				var f = new char[counts[i] - '0'];
				for (int k = 0; k < f.Length; k++)
					f[k] = (char)code++;
				map[(char)(first + i)] = f;
			}
		}

		// Index of the nearest character before (step -1) or after (step 1) i that is not a mark, or -1.
		static int Near(string s, int i, int step)
		{
			for (i += step; i >= 0 && i < s.Length; i += step)
			{
				if (!IsMark(s[i]))
					return i;
			}
			return -1;
		}

		static string Shape(string s)
		{
			var sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				if (!forms.TryGetValue(s[i], out char[] f))
				{
					if (s[i] != '\u200C')
						sb.Append(s[i]);
					continue;
				}
				bool before = f.Length > 1 && Kind(s, Near(s, i, -1)) == 4;
				int next = Near(s, i, 1);
				int alef = s[i] == '\u0644' && next >= 0 ? Alefs.IndexOf(s[next]) : -1;
				if (alef >= 0)
				{
					sb.Append((char)(LamAlefs[alef] + (before ? 1 : 0))).Append(s, i + 1, next - i - 1);
					i = next;
					continue;
				}
				bool after = f.Length == 4 && Kind(s, next) > 1;
				if (s[i] != '\u200D')
					sb.Append(f[before ? (after ? 3 : 1) : (after ? 2 : 0)]);
			}
			return sb.ToString();
		}

		// Simplified bidirectional reordering of a right-to-left line: Latin and number runs keep their reading order.
		static string Reorder(string s)
		{
			int n = s.Length;
			var t = new char[n]; // R right-to-left, L left-to-right, E European number, A Arabic number, N neutral
			char strong = 'S';
			for (int i = 0; i < n; i++)
			{
				char c = s[i];
				if (IsMark(c))
					t[i] = i > 0 ? t[i - 1] : 'R';
				else if (c >= '\u0660' && c <= '\u066C' && c != '\u066A')
					t[i] = 'A';
				else if (char.IsDigit(c))
					t[i] = strong == 'L' ? 'L' : strong == 'R' ? 'A' : 'E';
				else if (char.IsLetter(c) || (IsArabic(c) && c != '\u060C' && c != '\u066A'))
					t[i] = strong = IsArabic(c) || (c >= '\u0590' && c <= '\u05FF') ? 'R' : 'L';
				else
					t[i] = 'N';
			}
			for (int i = 1; i < n - 1; i++)
			{
				if (t[i] == 'N' && t[i - 1] == t[i + 1] && (t[i - 1] == 'E' ? "+-,.:/" : t[i - 1] == 'A' ? ",.:/\u060C" : "").IndexOf(s[i]) >= 0)
					t[i] = t[i - 1]; // 3.14, 1,000, 2-3
			}
			for (int i = 0, j; i < n; i = j > i ? j : i + 1)
			{
				for (j = i; j < n && Terminators.IndexOf(s[j]) >= 0; j++) { }
				char number = IsEuropean(s, t, i - 1) ? t[i - 1] : IsEuropean(s, t, j) ? t[j] : 'N';
				for (int k = i; k < j; k++)
					t[k] = number; // 50%, $5
			}
			for (int i = 0, j; i < n; i = j)
			{
				for (j = i + 1; t[i] == 'N' && j < n && t[j] == 'N'; j++) { }
				bool ltr = i > 0 && t[i - 1] == 'L' && j < n && t[j] == 'L';
				for (int k = i; k < j && t[k] == 'N'; k++)
					t[k] = ltr ? 'L' : 'R';
			}
			// Reverse the line by clusters (a character with its marks), then restore the order within left-to-right runs.
			var clusters = new List<string>();
			var ltrRun = new List<bool>();
			for (int i = n - 1, j; i >= 0; i = j - 1)
			{
				for (j = i; j > 0 && IsMark(s[j]); j--) { }
				int m = Mirrors.IndexOf(s[j]);
				clusters.Add((t[j] == 'R' && m >= 0 ? Mirrors[m ^ 1] : s[j]) + s.Substring(j + 1, i - j));
				ltrRun.Add(t[j] != 'R');
			}
			for (int i = 0, j; i < clusters.Count; i = j + 1)
			{
				for (j = i; j < clusters.Count && ltrRun[j]; j++) { }
				clusters.Reverse(i, j - i);
			}
			return string.Concat(clusters);
		}

		static void Wrap(string paragraph, int max, List<string> lines)
		{
			string line = null;
			foreach (string word in max > 0 ? paragraph.Split(' ') : new[] { paragraph })
			{
				if (!string.IsNullOrEmpty(line) && line.Length + 1 + word.Length > max)
				{
					lines.Add(line);
					line = null;
				}
				line = line == null ? word : line + " " + word;
			}
			lines.Add(line);
		}
	}
}
