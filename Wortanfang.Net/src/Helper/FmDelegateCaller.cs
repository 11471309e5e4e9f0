using System;
using System.Collections.Generic;

namespace LorroMex.Helper
{
	/// <summary>
	/// Runs an action once a number of signals has come within a time span, e.g. four taps within
	/// 1.5 seconds.
	/// </summary>
	public class FmDelegateCaller
	{
		readonly TimeSpan timeSpan;
		readonly int count;
		readonly Action action;
		readonly Queue<double> signals = new Queue<double>();

		public FmDelegateCaller(TimeSpan timeSpan, int count, Action action)
		{
			this.timeSpan = timeSpan;
			this.count = count;
			this.action = action;
		}

		public void Signal()
		{
			double now = FmGlobalStopwatchCollection.Now;
			this.signals.Enqueue(now);
			// Signals older than the time span no longer count.
			while (now - this.signals.Peek() > this.timeSpan.TotalSeconds)
				this.signals.Dequeue();

			if (this.signals.Count >= this.count)
			{
				this.signals.Clear();
				this.action();
			}
		}
	}
}
