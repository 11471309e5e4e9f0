/*
 * Holds plain, settable data that describes a game to the framework, with no logic of its own.
 * FmAppController keeps the instance the game's definition provider returns. FmGameConfig.Load,
 * called by FmGameController and the config window, creates the user's settings from
 * GameConfigType. The config window takes its title from DisplayName, and the main menu opens
 * highscores only when ShowHighScore is set. Every field starts at its type's default, so strings,
 * types and lists are null and flags are false until the provider sets them.
 */
using System;
using System.Collections.Generic;

namespace LorroMex.GameHelper.Config
{
	/// <summary>
	/// The cognitive areas a game trains.
	/// </summary>
	public enum EsKognitiveLeistungen
	{
		/// <summary>
		/// Wortfindung is the only member, so it is also the value 0 that any unset field of this
		/// type holds.
		/// </summary>
		Wortfindung
	}

	/// <summary>
	/// Describes one column of a game's results.
	/// </summary>
	public class FmResultDescription
	{
		string formatString;
		int index;
		string name;
		int numDigits;
		bool showInAggregation;
		bool showInStatistik;
		bool showZeroValues;

		public string FormatString { get { return this.formatString; } set { this.formatString = value; } }
		public int Index { get { return this.index; } set { this.index = value; } }
		public string Name { get { return this.name; } set { this.name = value; } }
		public int NumDigits { get { return this.numDigits; } set { this.numDigits = value; } }
		public bool ShowInAggregation { get { return this.showInAggregation; } set { this.showInAggregation = value; } }
		public bool ShowInStatistik { get { return this.showInStatistik; } set { this.showInStatistik = value; } }
		public bool ShowZeroValues { get { return this.showZeroValues; } set { this.showZeroValues = value; } }
	}

	/// <summary>
	/// Describes a game to the framework: its names, its settings and controller types, and what
	/// the main menu offers for it.
	/// </summary>
	public class CsGameDefinition
	{
		string displayName;
		string displayNameMainMenu;
		int id;
		string assemblyName;
		string configClassName;
		string configControlClassName;
		string fileSystemBaseName;
		string gameClassName;
		bool computeMaxValue;
		bool hasConfiguration;
		bool hasLevel;
		bool showHighScore;
		bool showSuccessRate;
		bool playLevelChangeFeedback;
		bool useOnlySuccessfulEntriesForStatistic;
		bool mayAllVariationsBeShownTogether;
		/// <summary>
		/// Must name an FmGameConfig subclass with a public constructor taking the user id, the
		/// data root and the user folder as three strings. FmGameConfig.Load creates it through
		/// Activator.CreateInstance with exactly those arguments, and a null type makes that call
		/// throw.
		/// </summary>
		Type gameConfigType;
		Type gameControllerType;
		List<FmResultDescription> resultsDescriptions;
		List<EsKognitiveLeistungen> kognitiveLeistungen;

		/// <summary>
		/// Also the title of the settings window that FmGameConfigWindowController.ShowConfigWindow
		/// opens.
		/// </summary>
		public string DisplayName { get { return this.displayName; } set { this.displayName = value; } }
		public string DisplayNameMainMenu { get { return this.displayNameMainMenu; } set { this.displayNameMainMenu = value; } }
		public int Id { get { return this.id; } set { this.id = value; } }
		public string AssemblyName { get { return this.assemblyName; } set { this.assemblyName = value; } }
		public string ConfigClassName { get { return this.configClassName; } set { this.configClassName = value; } }
		public string ConfigControlClassName { get { return this.configControlClassName; } set { this.configControlClassName = value; } }
		public string FileSystemBaseName { get { return this.fileSystemBaseName; } set { this.fileSystemBaseName = value; } }
		public string GameClassName { get { return this.gameClassName; } set { this.gameClassName = value; } }
		public bool ComputeMaxValue { get { return this.computeMaxValue; } set { this.computeMaxValue = value; } }
		public bool HasConfiguration { get { return this.hasConfiguration; } set { this.hasConfiguration = value; } }
		public bool HasLevel { get { return this.hasLevel; } set { this.hasLevel = value; } }
		/// <summary>
		/// When false, FmMainMenuController.RequestHighScoreView returns without showing anything.
		/// </summary>
		public bool ShowHighScore { get { return this.showHighScore; } set { this.showHighScore = value; } }
		public bool ShowSuccessRate { get { return this.showSuccessRate; } set { this.showSuccessRate = value; } }
		public bool PlayLevelChangeFeedback { get { return this.playLevelChangeFeedback; } set { this.playLevelChangeFeedback = value; } }
		public bool UseOnlySuccessfulEntriesForStatistic { get { return this.useOnlySuccessfulEntriesForStatistic; } set { this.useOnlySuccessfulEntriesForStatistic = value; } }
		public bool MayAllVariationsBeShownTogether { get { return this.mayAllVariationsBeShownTogether; } set { this.mayAllVariationsBeShownTogether = value; } }
		/// <summary>
		/// The settings class; created and loaded per user by the framework.
		/// </summary>
		public Type GameConfigType { get { return this.gameConfigType; } set { this.gameConfigType = value; } }
		public Type GameControllerType { get { return this.gameControllerType; } set { this.gameControllerType = value; } }
		/// <summary>
		/// Null until assigned; the definition never creates this list, nor the one behind
		/// KognitiveLeistungen, by itself.
		/// </summary>
		public List<FmResultDescription> ResultsDescriptions { get { return this.resultsDescriptions; } set { this.resultsDescriptions = value; } }
		public List<EsKognitiveLeistungen> KognitiveLeistungen { get { return this.kognitiveLeistungen; } set { this.kognitiveLeistungen = value; } }
	}
}
