using System;
using System.IO;
using LorroMex.Helper.Serialisation;

namespace LorroMex.GameHelper.Data
{
	/// <summary>
	/// The application's data that outlives a game: the current user, and whether the main menu's
	/// help texts were shown.
	/// </summary>
	[Serializable]
	public class CsApplicationData
	{
		/// <summary>
		/// The loaded data; loaded at app start.
		/// </summary>
		public static CsApplicationData Data = new CsApplicationData();

		string currentUserId = "Spieler";
		bool tooltipsShown;

		public string CurrentUserId
		{
			get { return this.currentUserId; }
			set { this.currentUserId = value; }
		}

		public bool TooltipsShown
		{
			get { return this.tooltipsShown; }
			set { this.tooltipsShown = value; }
		}
	}

	/// <summary>
	/// Reads and writes the application data in the data folder, in the file the application's
	/// config file name gives.
	/// </summary>
	public static class FmApplicationDataIO
	{
		public static bool Save(CsApplicationData data, FmAppPath path)
		{
			return FmXmlSerializer.Serialize(GetFileName(path), data);
		}

		/// <summary>
		/// The saved data; new data when none was saved or it cannot be read.
		/// </summary>
		public static CsApplicationData Load(FmAppPath path)
		{
			string fileName = GetFileName(path);
			CsApplicationData data = null;
			if (File.Exists(fileName))
				data = FmXmlSerializer.Deserialize(fileName, typeof(CsApplicationData)) as CsApplicationData;
			return data ?? new CsApplicationData();
		}

		static string GetFileName(FmAppPath path)
		{
			return Path.Combine(path.Root, FmAppController.AppDefinition.ConfigFileName + ".xml");
		}
	}

	/// <summary>
	/// The result of one play.
	/// </summary>
	public class CsPlayDataBase { }

	/// <summary>
	/// The results of a game.
	/// </summary>
	public class FmGameResults { }
}
