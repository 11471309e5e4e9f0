using System;
using System.IO;
using LorroMex.Helper.Serialisation;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// Base of a game's settings, kept per user as XML in the user's folder under the config name.
	/// </summary>
	[Serializable]
	public class FmGameConfig
	{
		string configName;
		string userDirectory;
		bool isMaxLevelLimited;

		public bool IsMaxLevelLimited
		{
			get { return this.isMaxLevelLimited; }
			set { this.isMaxLevelLimited = value; }
		}

		#region Constructors
		public FmGameConfig() { }

		public FmGameConfig(string configName, string systemDirectory)
			: this(configName, null, systemDirectory, systemDirectory) { }

		public FmGameConfig(string configName, string userId, string systemDirectory, string userDirectory)
		{
			this.configName = configName;
			this.userDirectory = userDirectory;
		}
		#endregion

		string FileName
		{
			get { return Path.Combine(this.userDirectory, this.configName + ".xml"); }
		}

		/// <summary>
		/// The user's settings: the game's config type is created for the user's folder and read
		/// from its file there when one was saved.
		/// </summary>
		public static FmGameConfig Load(Type configType, string userId)
		{
			string userDirectory = FmAppPath.Data.GetUserStatePath(userId);
			FmGameConfig config = (FmGameConfig)Activator.CreateInstance(configType, userId, FmAppPath.Data.Root, userDirectory);
			FmGameConfig saved = null;
			if (File.Exists(config.FileName))
				saved = FmXmlSerializer.Deserialize(config.FileName, configType) as FmGameConfig;
			if (saved == null)
				return config;

			saved.configName = config.configName;
			saved.userDirectory = userDirectory;
			return saved;
		}

		public bool Save()
		{
			return FmXmlSerializer.Serialize(this.FileName, this);
		}
	}
}
