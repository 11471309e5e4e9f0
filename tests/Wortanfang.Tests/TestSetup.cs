using System;
using System.IO;
using LorroMex.GameHelper;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;
using Xunit;

// The framework and the engine keep static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wortanfang.Tests
{
	/// <summary>
	/// A fresh data folder (and HOME, where the player keeps its data) for each test.
	/// </summary>
	public abstract class TestSetup : IDisposable
	{
		protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "wortanfang-tests-" + Guid.NewGuid().ToString("N"));

		protected TestSetup()
		{
			Environment.SetEnvironmentVariable("HOME", this.DataFolder);
			FmAppPath.Data = new FmAppPath(this.DataFolder);
			CsApplicationData.Data = new CsApplicationData();
			// Timers of an earlier test must not fire into this one.
			FmGlobalStopwatchCollection.Clear();
		}

		public void Dispose()
		{
			Directory.Delete(this.DataFolder, true);
		}
	}
}
