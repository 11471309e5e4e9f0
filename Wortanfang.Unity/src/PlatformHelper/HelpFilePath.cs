using System;
using System.IO;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// Where the help page shipped with the game lies.
	/// </summary>
	public static class HelpFilePath
	{
		public static string Get()
		{
			return new Uri(Path.Combine(AppContext.BaseDirectory, "Resources", "Hilfe.html")).AbsoluteUri;
		}
	}
}
