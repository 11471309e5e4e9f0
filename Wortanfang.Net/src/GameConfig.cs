/*
 * Holds this game's settings on top of the shared base configuration: a tip cap and three on/off
 * switches, each a read-write property that the settings window binds to through getter and setter
 * lambdas.
 */
using LorroMex.GameHelper;
using System;

namespace LorroMex
{
	[Serializable]
	public class GameConfig : FmGameConfig
	{
		const string configName = "Wortanfang"; // This is the configuration for our game
		public const int NumKeyboardChars = 10;

		/// <summary>
		/// Cap on stored tips: TaskManager grants an earned tip only while AvailableTipps is below
		/// it, and clips the stored count down to it whenever NumAvailableTips is read.
		/// </summary>
		int maxNumTipps = 20;
		bool ignoreLiteralErrors = true;
		bool showSuccess = true;
		bool showStatistic = true;

		public int MaxNumTipps
		{
			get { return this.maxNumTipps; }
			set { this.maxNumTipps = value; }
		}

		public bool IgnoreLiteralErrors
		{
			get { return this.ignoreLiteralErrors; }
			set { this.ignoreLiteralErrors = value; }
		}
		public bool ShowSuccess
		{
			get { return this.showSuccess; }
			set { this.showSuccess = value; }
		}
		public bool ShowStatistic
		{
			get { return this.showStatistic; }
			set { this.showStatistic = value; }
		}

		#region Constructors
		public GameConfig(string userId, string systemDirectory) : base(configName, systemDirectory) { }
		public GameConfig() : base()
		{
			// Only the parameterless constructor sets IsMaxLevelLimited; the other two leave
			// whatever the base class sets.
			this.IsMaxLevelLimited = true;
		}
		public GameConfig(string userId, string systemDirectory, string userDirectory)
			: base(configName, userId, systemDirectory, userDirectory) { }
		#endregion
	}
}
