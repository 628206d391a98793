// Stand-in for the outside Arabic text plugin: written from the game's callers; shares the shaping of the Persian stand-in.
namespace ArabicSupport
{
	public static class ArabicFixer
	{
		public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
		{
			if (!PersianFix.Persian.HasArabic(text))
				return text;
			string[] lines = text.Replace("\r", "").Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = PersianFix.Persian.FixLine(lines[i], showTashkeel, useHinduNumbers);
			return string.Join("\n", lines);
		}
	}
}
