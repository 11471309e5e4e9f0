using System;
using System.Collections.Generic;

namespace LorroMex.Helper
{
	/// <summary>
	/// The application's one random source.
	/// </summary>
	public static class FmRandom
	{
		static readonly Random random = new Random();

		/// <summary>
		/// A random number from 0 to maxValue - 1.
		/// </summary>
		public static int Next(int maxValue)
		{
			return random.Next(maxValue);
		}
	}

	/// <summary>
	/// Extensions for lists.
	/// </summary>
	public static class FmListExtensions
	{
		/// <summary>
		/// Shuffles the list in place (Fisher-Yates).
		/// </summary>
		public static void Scramble<T>(this List<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = FmRandom.Next(i + 1);
				T swap = list[i];
				list[i] = list[j];
				list[j] = swap;
			}
		}
	}
}
