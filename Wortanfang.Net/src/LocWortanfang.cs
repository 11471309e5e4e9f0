/*
 * Gives the game's user-visible texts as localization lookups, in two parallel forms. Translated
 * turns each key into text by calling FmLocalization.Localize when the property is read, and
 * Constant holds the same keys as compile-time strings. Other classes in the game read the
 * Translated form: WortanfangGameDef for its display names and WortanfangConfigController for the
 * titles and descriptions in the settings window. Every key uses the "App." prefix, and each
 * property name matches its key after that prefix.
 */
using LorroMex.Helper.Localization;

namespace LorroMex
{
    #region Texte
    /// <summary>
    /// Localizations for the game.
    /// </summary>
    public class LocWortanfang
    {
        /// <summary>
        /// The translated text.
        /// </summary>
        public class Translated
        {
			/// <summary>
			/// The getter keeps no copy of the text, so each read returns whatever Localize returns
			/// at that moment; WortanfangGameDef reads this for DisplayName.
			/// </summary>
			public static string AppName { get { return FmLocalization.Localize("App.AppName"); } }
			public static string Check { get { return FmLocalization.Localize("App.Check"); } }
			/// <summary>
			/// This key and the seven Config keys after it are the title and description pairs read
			/// by WortanfangConfigController, one pair per settings control.
			/// </summary>
			public static string ConfigIgnoreLiteralErrorsDescription { get { return FmLocalization.Localize("App.ConfigIgnoreLiteralErrorsDescription"); } }
			public static string ConfigIgnoreLiteralErrorsTitle { get { return FmLocalization.Localize("App.ConfigIgnoreLiteralErrorsTitle"); } }
			public static string ConfigShowStatisticDescription { get { return FmLocalization.Localize("App.ConfigShowStatisticDescription"); } }
			public static string ConfigShowStatisticTitle { get { return FmLocalization.Localize("App.ConfigShowStatisticTitle"); } }
			public static string ConfigShowSuccessDescription { get { return FmLocalization.Localize("App.ConfigShowSuccessDescription"); } }
			public static string ConfigShowSuccessTitle { get { return FmLocalization.Localize("App.ConfigShowSuccessTitle"); } }
			/// <summary>
			/// Title and description for the slider that sets GameConfig.MaxNumTipps.
			/// </summary>
			public static string ConfigTipLimitationDescription { get { return FmLocalization.Localize("App.ConfigTipLimitationDescription"); } }
			public static string ConfigTipLimitationTitle { get { return FmLocalization.Localize("App.ConfigTipLimitationTitle"); } }
			public static string ContinueHint { get { return FmLocalization.Localize("App.ContinueHint"); } }
			public static string EmptyInput { get { return FmLocalization.Localize("App.EmptyInput"); } }
			public static string FirstTipEarned { get { return FmLocalization.Localize("App.FirstTipEarned"); } }
			public static string FirstTipUseHint { get { return FmLocalization.Localize("App.FirstTipUseHint"); } }
			public static string HelpDelay { get { return FmLocalization.Localize("App.HelpDelay"); } }
			public static string Hint { get { return FmLocalization.Localize("App.Hint"); } }
			public static string HintClickStart { get { return FmLocalization.Localize("App.HintClickStart"); } }
			public static string MainSubtitle { get { return FmLocalization.Localize("App.MainSubtitle"); } }
			public static string MaxTipBorderHint { get { return FmLocalization.Localize("App.MaxTipBorderHint"); } }
			/// <summary>
			/// Read by WortanfangGameDef as DisplayNameMainMenu.
			/// </summary>
			public static string MenuEntry { get { return FmLocalization.Localize("App.MenuEntry"); } }
			public static string NoTipAvailable { get { return FmLocalization.Localize("App.NoTipAvailable"); } }
			/// <summary>
			/// These five keys differ only in their number suffix; nothing in this class picks
			/// among them.
			/// </summary>
			public static string SolutionsWithoutTips10 { get { return FmLocalization.Localize("App.SolutionsWithoutTips10"); } }
			public static string SolutionsWithoutTips15 { get { return FmLocalization.Localize("App.SolutionsWithoutTips15"); } }
			public static string SolutionsWithoutTips20 { get { return FmLocalization.Localize("App.SolutionsWithoutTips20"); } }
			public static string SolutionsWithoutTips25 { get { return FmLocalization.Localize("App.SolutionsWithoutTips25"); } }
			public static string SolutionsWithoutTips5 { get { return FmLocalization.Localize("App.SolutionsWithoutTips5"); } }
			public static string SolvedTasks { get { return FmLocalization.Localize("App.SolvedTasks"); } }
			public static string SolvingHint { get { return FmLocalization.Localize("App.SolvingHint"); } }
			public static string Tipp { get { return FmLocalization.Localize("App.Tipp"); } }
			public static string TippButtonHint { get { return FmLocalization.Localize("App.TippButtonHint"); } }
        }
        /// <summary>
        /// Constans to be used for localization as key to the values.
        /// </summary>
        public class Constant
        {
			/// <summary>
			/// Same keys as Translated, as constants usable where C# needs a compile-time value,
			/// such as switch labels or attribute arguments. The Translated getters repeat the
			/// literals instead of using these constants, so a key changed here must also be
			/// changed there.
			/// </summary>
			public const string AppName = "App.AppName";
			public const string Check = "App.Check";
			public const string ConfigIgnoreLiteralErrorsDescription = "App.ConfigIgnoreLiteralErrorsDescription";
			public const string ConfigIgnoreLiteralErrorsTitle = "App.ConfigIgnoreLiteralErrorsTitle";
			public const string ConfigShowStatisticDescription = "App.ConfigShowStatisticDescription";
			public const string ConfigShowStatisticTitle = "App.ConfigShowStatisticTitle";
			public const string ConfigShowSuccessDescription = "App.ConfigShowSuccessDescription";
			public const string ConfigShowSuccessTitle = "App.ConfigShowSuccessTitle";
			public const string ConfigTipLimitationDescription = "App.ConfigTipLimitationDescription";
			public const string ConfigTipLimitationTitle = "App.ConfigTipLimitationTitle";
			public const string ContinueHint = "App.ContinueHint";
			public const string EmptyInput = "App.EmptyInput";
			public const string FirstTipEarned = "App.FirstTipEarned";
			public const string FirstTipUseHint = "App.FirstTipUseHint";
			public const string HelpDelay = "App.HelpDelay";
			public const string Hint = "App.Hint";
			public const string HintClickStart = "App.HintClickStart";
			public const string MainSubtitle = "App.MainSubtitle";
			public const string MaxTipBorderHint = "App.MaxTipBorderHint";
			public const string MenuEntry = "App.MenuEntry";
			public const string NoTipAvailable = "App.NoTipAvailable";
			public const string SolutionsWithoutTips10 = "App.SolutionsWithoutTips10";
			public const string SolutionsWithoutTips15 = "App.SolutionsWithoutTips15";
			public const string SolutionsWithoutTips20 = "App.SolutionsWithoutTips20";
			public const string SolutionsWithoutTips25 = "App.SolutionsWithoutTips25";
			public const string SolutionsWithoutTips5 = "App.SolutionsWithoutTips5";
			public const string SolvedTasks = "App.SolvedTasks";
			public const string SolvingHint = "App.SolvingHint";
			public const string Tipp = "App.Tipp";
			public const string TippButtonHint = "App.TippButtonHint";
        }
    }
    #endregion
}
