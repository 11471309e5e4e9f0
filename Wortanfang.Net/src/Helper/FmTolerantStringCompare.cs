using System;

namespace LorroMex.Helper
{
	/// <summary>
	/// Compares typed input with an expected word while forgiving small slips.
	/// </summary>
	public static class FmTolerantStringCompare
	{
		/// <summary>
		/// True when the input matches the expected word. Surrounding spaces, spaces and hyphens
		/// inside, umlauts against ae/oe/ue and ß against ss make no difference, nor does case when
		/// ignoreCase is set. When the expected word has more than three letters, one wrong, missing
		/// or extra letter is forgiven.
		/// </summary>
		public static bool IsEqual(string input, string expected, bool ignoreCase)
		{
			string a = Normalize(input, ignoreCase);
			string b = Normalize(expected, ignoreCase);
			if (a == b)
				return true;
			return b.Length > 3 && IsOneLetterApart(a, b);
		}

		static string Normalize(string text, bool ignoreCase)
		{
			text = (text ?? string.Empty).Trim();
			if (ignoreCase)
				text = text.ToLower();
			return text.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue")
				.Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue")
				.Replace("ß", "ss").Replace(" ", string.Empty).Replace("-", string.Empty);
		}

		/// <summary>
		/// True when one letter replaced, removed or inserted turns a into b.
		/// </summary>
		static bool IsOneLetterApart(string a, string b)
		{
			if (Math.Abs(a.Length - b.Length) > 1)
				return false;
			int start = 0;
			while (start < a.Length && start < b.Length && a[start] == b[start])
				start++;
			int end = 0;
			while (end < a.Length - start && end < b.Length - start && a[a.Length - 1 - end] == b[b.Length - 1 - end])
				end++;
			return a.Length - start - end <= 1 && b.Length - start - end <= 1;
		}
	}
}
