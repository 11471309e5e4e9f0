using System.IO;
using LorroMex.GameHelper.Data;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// A folder of the application and the user folders below it.
	/// </summary>
	public class FmAppPath
	{
		/// <summary>
		/// The data folder; set when the framework is joined to the platform.
		/// </summary>
		public static FmAppPath Data;

		readonly string root;

		public FmAppPath(string root)
		{
			this.root = root;
		}

		public string Root
		{
			get { return this.root; }
		}

		/// <summary>
		/// The folder that keeps one user's state, created when missing.
		/// </summary>
		public string GetUserStatePath(string userId)
		{
			string path = Path.Combine(this.root, "Users", userId);
			Directory.CreateDirectory(path);
			return path;
		}
	}

	/// <summary>
	/// The users of the application.
	/// </summary>
	public static class FmGlobalUsers
	{
		public static string CurrentUserId
		{
			get { return CsApplicationData.Data.CurrentUserId; }
		}
	}
}
