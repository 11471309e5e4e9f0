using LorroMex.GameHelper.Config;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// The application's definition as the framework reads it.
	/// </summary>
	public interface IFmAppDef
	{
		string AppName { get; }
		/// <summary>
		/// Names the application data file.
		/// </summary>
		string ConfigFileName { get; }
		bool HasFileAccess { get; }
	}

	public interface IFmGetAppDef
	{
		IFmAppDef GetAppDef();
	}

	public interface IFmGetGameDef
	{
		CsGameDefinition GetGameDef();
	}

	/// <summary>
	/// Joins the framework to the platform: data folder, log, texts, sound.
	/// </summary>
	public interface IFmPlatformInitializer
	{
		void ConnectHelperDLLs(IFmAppDef appDefs);
	}

	/// <summary>
	/// Starts the application and keeps its definitions.
	/// </summary>
	public static class FmAppController
	{
		static IFmAppDef appDefinition;
		static CsGameDefinition gameDefinition;

		public static IFmAppDef AppDefinition
		{
			get { return appDefinition; }
		}

		public static CsGameDefinition GameDefinition
		{
			get { return gameDefinition; }
		}

		public static bool InitializeApp(IFmGetAppDef appDefProvider, IFmGetGameDef gameDefProvider, IFmPlatformInitializer platform)
		{
			appDefinition = appDefProvider.GetAppDef();
			// The platform comes first: the game definition's constructor reads localized texts.
			platform.ConnectHelperDLLs(appDefinition);
			gameDefinition = gameDefProvider.GetGameDef();
			CsApplicationData.Data = appDefinition.HasFileAccess ? FmApplicationDataIO.Load(FmAppPath.Data) : new CsApplicationData();
			FmLogging.WriteLine("{0} gestartet, Anwender '{1}'", appDefinition.AppName, FmGlobalUsers.CurrentUserId);
			return true;
		}
	}
}
