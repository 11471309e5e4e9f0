using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace LorroMex.Helper
{
	/// <summary>
	/// The application's clock and its running timers. The scene's Update calls
	/// TriggerTimerCallbacks every frame; while paused the clock stands still.
	/// </summary>
	public static class FmGlobalStopwatchCollection
	{
		static readonly Stopwatch stopwatch = Stopwatch.StartNew();
		static readonly List<FmTimer> timers = new List<FmTimer>();
		static double pausedSince = -1;
		static double pausedTotal;

		/// <summary>
		/// Seconds of the time source; the engine's time once the framework is joined to it.
		/// </summary>
		public static Func<double> Clock = () => stopwatch.Elapsed.TotalSeconds;

		/// <summary>
		/// The application's time in seconds, without the paused spans.
		/// </summary>
		public static double Now
		{
			get { return (pausedSince >= 0 ? pausedSince : Clock()) - pausedTotal; }
		}

		public static void Pause()
		{
			if (pausedSince < 0)
				pausedSince = Clock();
		}

		public static void Resume()
		{
			if (pausedSince < 0)
				return;
			pausedTotal += Clock() - pausedSince;
			pausedSince = -1;
		}

		/// <summary>
		/// Runs the action of every timer that is due.
		/// </summary>
		public static void TriggerTimerCallbacks()
		{
			double now = Now;
			foreach (FmTimer timer in timers.ToArray())
				timer.TriggerIfDue(now);
		}

		/// <summary>
		/// Drops all running timers and delayed callbacks.
		/// </summary>
		public static void Clear()
		{
			foreach (FmTimer timer in timers.ToArray())
				timer.Stop();
		}

		internal static void Add(FmTimer timer)
		{
			if (!timers.Contains(timer))
				timers.Add(timer);
		}

		internal static void Remove(FmTimer timer)
		{
			timers.Remove(timer);
		}
	}
}
