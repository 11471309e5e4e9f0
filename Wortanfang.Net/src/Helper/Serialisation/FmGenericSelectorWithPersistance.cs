using System;
using System.Collections.Generic;
using System.IO;
using LorroMex.GameHelper;

namespace LorroMex.Helper.Serialisation
{
	/// <summary>
	/// Hands out elements so that each is used once before any comes again, and keeps the keys of
	/// the used ones per user.
	/// </summary>
	public class FmGenericSelectorWithPersistance<TKey, T>
	{
		readonly Func<T, TKey> keySelector;
		readonly List<T> elements = new List<T>();
		List<TKey> usedKeys = new List<TKey>();

		public FmGenericSelectorWithPersistance(Func<T, TKey> keySelector)
		{
			this.keySelector = keySelector;
		}

		/// <summary>
		/// Forgets the elements and the used keys.
		/// </summary>
		public void Reset()
		{
			this.elements.Clear();
			this.usedKeys.Clear();
		}

		public void AddRange(IEnumerable<T> elements)
		{
			this.elements.AddRange(elements);
		}

		/// <summary>
		/// Reads the used keys saved under the name in the user's folder; none when nothing was saved.
		/// </summary>
		public void LoadState(string name, string userId)
		{
			string fileName = GetFileName(name, userId);
			List<TKey> keys = null;
			if (File.Exists(fileName))
				keys = FmXmlSerializer.Deserialize(fileName, typeof(List<TKey>)) as List<TKey>;
			this.usedKeys = keys ?? new List<TKey>();
		}

		public bool SaveState(string name, string userId)
		{
			return FmXmlSerializer.Serialize(GetFileName(name, userId), this.usedKeys);
		}

		/// <summary>
		/// The first element, in the order added, that was not used yet; it now counts as used.
		/// When all were used, the use starts over.
		/// </summary>
		public T GetFirstUnusedElement()
		{
			int index = this.elements.FindIndex(e => !this.usedKeys.Contains(this.keySelector(e)));
			if (index < 0)
			{
				this.usedKeys.Clear();
				index = 0;
			}
			T element = this.elements[index];
			this.usedKeys.Add(this.keySelector(element));
			return element;
		}

		/// <summary>
		/// A random element, recorded as used when addToHistory is set.
		/// </summary>
		public T GetElement(bool addToHistory)
		{
			T element = this.elements[FmRandom.Next(this.elements.Count)];
			if (addToHistory && !this.usedKeys.Contains(this.keySelector(element)))
				this.usedKeys.Add(this.keySelector(element));
			return element;
		}

		static string GetFileName(string name, string userId)
		{
			return Path.Combine(FmAppPath.Data.GetUserStatePath(userId), name + ".xml");
		}
	}
}
