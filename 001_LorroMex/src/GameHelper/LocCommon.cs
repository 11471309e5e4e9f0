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
