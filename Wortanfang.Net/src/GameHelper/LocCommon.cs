/*
 * Exposes the shared texts as static properties. Each property looks up a fixed key through
 * FmLocalization.Localize on every read, so nothing is cached here. Keys carry the prefix Common.
 * or CommonGame., after the class that holds them. Reading a property before the platform is
 * connected relies on whatever Localize does at that point.
 */
using LorroMex.Helper.Localization;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// Localizations shared by all applications.
	/// </summary>
	public class LocCommon
	{
		public class Translated
		{
			public static string ButtonContinue { get { return FmLocalization.Localize("Common.ButtonContinue"); } }
			public static string ButtonStart { get { return FmLocalization.Localize("Common.ButtonStart"); } }
			/// <summary>
			/// FmMainMenuController.GetTooltipText picks among these five tooltip texts.
			/// TooltipUserSelection is also its fallback for any control without its own case.
			/// </summary>
			public static string TooltipHelp { get { return FmLocalization.Localize("Common.TooltipHelp"); } }
			public static string TooltipHighscore { get { return FmLocalization.Localize("Common.TooltipHighscore"); } }
			public static string TooltipSettings { get { return FmLocalization.Localize("Common.TooltipSettings"); } }
			public static string TooltipVariationSelection { get { return FmLocalization.Localize("Common.TooltipVariationSelection"); } }
			public static string TooltipUserSelection { get { return FmLocalization.Localize("Common.TooltipUserSelection"); } }
		}
	}

	/// <summary>
	/// Localizations shared by all games.
	/// </summary>
	public class LocCommonGame
	{
		public class Translated
		{
			public static string GameDefPointFormatstring { get { return FmLocalization.Localize("CommonGame.GameDefPointFormatstring"); } }
			public static string GameDefPointTitle { get { return FmLocalization.Localize("CommonGame.GameDefPointTitle"); } }
			public static string TheTask { get { return FmLocalization.Localize("CommonGame.TheTask"); } }
		}
	}
}
