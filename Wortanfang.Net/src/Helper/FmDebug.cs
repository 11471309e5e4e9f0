using System.Diagnostics;
using System.Reflection;

namespace LorroMex.Helper
{
	/// <summary>
	/// Debug output through the log, named after the calling method; the flag switches it per call.
	/// </summary>
	public static class FmDebug
	{
		public static void LogMethod(bool log, string format, params object[] args)
		{
			if (log)
				FmLogging.WriteLine("{0}: {1}", CallerName(), args.Length == 0 ? format : string.Format(format, args));
		}

		public static void LogMethodStart(bool log)
		{
			if (log)
				FmLogging.WriteLine("{0} gestartet", CallerName());
		}

		static string CallerName()
		{
			MethodBase method = new StackFrame(2).GetMethod();
			return method.DeclaringType.Name + "." + method.Name;
		}
	}
}
