using System.Collections.Generic;

namespace LorroMex.Helper.Localization
{
	/// <summary>
	/// The languages texts can come in.
	/// </summary>
	public enum FmLanguage
	{
		German
	}

	/// <summary>
	/// Told when the language has been set, so shown texts can be translated anew.
	/// </summary>
	public interface IFmLanguageChangedListener
	{
		void LanguageChanged(FmLanguage language);
	}

	/// <summary>
	/// The texts of the loaded language, looked up by key.
	/// </summary>
	public static class FmLocalization
	{
		static readonly Dictionary<string, string> texts = new Dictionary<string, string>();
		static readonly List<IFmLanguageChangedListener> listeners = new List<IFmLanguageChangedListener>();

		/// <summary>
		/// The text of the key in the loaded language; the key itself when it has none.
		/// </summary>
		public static string Localize(string key)
		{
			string text;
			return texts.TryGetValue(key, out text) ? text : key;
		}

		/// <summary>
		/// Loads a language from its texts, one key=value a line (lines starting with # are
		/// comments), and tells the listeners.
		/// </summary>
		public static void SetLanguage(FmLanguage language, string keyValueLines)
		{
			texts.Clear();
			foreach (string line in keyValueLines.Split('\n'))
			{
				int separator = line.IndexOf('=');
				if (separator > 0 && !line.StartsWith("#"))
					texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
			}
			foreach (IFmLanguageChangedListener listener in listeners.ToArray())
				listener.LanguageChanged(language);
		}

		public static void AddListener(IFmLanguageChangedListener listener)
		{
			if (!listeners.Contains(listener))
				listeners.Add(listener);
		}

		public static void RemoveListener(IFmLanguageChangedListener listener)
		{
			listeners.Remove(listener);
		}
	}
}
