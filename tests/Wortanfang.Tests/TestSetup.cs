using System;
using System.IO;
using LorroMex.GameHelper;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;
using LorroMex.UnityPlayer;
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
			Directory.CreateDirectory(this.DataFolder);
			Environment.SetEnvironmentVariable("HOME", this.DataFolder);
			FmLogging.LogFileName = Path.Combine(this.DataFolder, "log.txt");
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

	/// <summary>
	/// A fresh player for each test, played with typed commands as a user does.
	/// </summary>
	public abstract class PlayerTestSetup : TestSetup
	{
		protected readonly Player player = new Player();

		/// <summary>
		/// Runs the commands (the first frame loads the main menu) and returns the last one's output.
		/// </summary>
		protected string Play(params string[] commands)
		{
			string screen = null;
			foreach (string command in commands)
				screen = this.player.Execute(command);
			return screen;
		}
	}
}
