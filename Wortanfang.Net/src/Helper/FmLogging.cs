using System;
using System.IO;

namespace LorroMex.Helper
{
	/// <summary>
	/// The application's log: time-stamped lines into the log file and to the engine's console.
	/// </summary>
	public static class FmLogging
	{
		/// <summary>
		/// The log file in the data folder; set when the framework is joined to the platform.
		/// </summary>
		public static string LogFileName;

		/// <summary>
		/// The engine's console; set when the framework is joined to the platform.
		/// </summary>
		public static Action<string> Output;

		public static void WriteLine(string format, params object[] args)
		{
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + (args.Length == 0 ? format : string.Format(format, args));
			if (LogFileName != null)
				File.AppendAllText(LogFileName, line + Environment.NewLine);
			if (Output != null)
				Output(line);
		}
	}
}
