using System;

namespace LorroMex.Helper
{
	/// <summary>
	/// A one-shot timer: once started, its action runs when the interval has passed. It runs on the
	/// application's clock, driven by FmGlobalStopwatchCollection.TriggerTimerCallbacks.
	/// </summary>
	public class FmTimer
	{
		TimeSpan interval;
		readonly Action action;
		double dueTime;
		bool isRunning;

		public FmTimer(TimeSpan interval, Action action)
		{
			this.interval = interval;
			this.action = action;
		}

		public TimeSpan Interval
		{
			get { return this.interval; }
			set { this.interval = value; }
		}

		/// <summary>
		/// Time until the action runs; zero when the timer is not running.
		/// </summary>
		public TimeSpan RemainingTime
		{
			get { return this.isRunning ? TimeSpan.FromSeconds(Math.Max(0, this.dueTime - FmGlobalStopwatchCollection.Now)) : TimeSpan.Zero; }
		}

		/// <summary>
		/// Starts the interval anew, also when the timer is already running.
		/// </summary>
		public void Start()
		{
			this.dueTime = FmGlobalStopwatchCollection.Now + this.interval.TotalSeconds;
			this.isRunning = true;
			FmGlobalStopwatchCollection.Add(this);
		}

		public void Stop()
		{
			this.isRunning = false;
			FmGlobalStopwatchCollection.Remove(this);
		}

		internal void TriggerIfDue(double now)
		{
			if (!this.isRunning || now < this.dueTime)
				return;
			this.Stop();
			this.action();
		}
	}

	/// <summary>
	/// Runs an action once after a delay in seconds.
	/// </summary>
	public static class FmDelayedCallbackRunner
	{
		public static void Run(double seconds, Action action)
		{
			new FmTimer(TimeSpan.FromSeconds(seconds), action).Start();
		}
	}
}
