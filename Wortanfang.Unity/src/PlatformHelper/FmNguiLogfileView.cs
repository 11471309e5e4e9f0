/*
 * Opens a window showing the last lines of the log file, or an empty label when the file is
 * missing.
 */
using System.IO;
using System.Linq;
using LorroMex.Helper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A window with the last lines of the log file.
	/// </summary>
	public class FmNguiLogfileView : MonoBehaviour
	{
		const int NumLines = 20;

		public static void ShowLogfile()
		{
			string[] lines = File.Exists(FmLogging.LogFileName) ? File.ReadAllLines(FmLogging.LogFileName) : new string[0];
			GameObject window = FmGameObject.Create(null, "LogfileView");
			window.AddComponent<FmNguiLogfileView>();
			// Skip with a negative count skips nothing, so a 5-line log shows all 5 lines, and a
			// 30-line log shows its last 20.
			FmGameObject.CreateLabel(window, "Log", string.Join("\n", lines.Skip(lines.Length - NumLines)));
			FmGameObject.CreateCloseButton(window, "Close", "Schließen", null);
		}
	}
}
