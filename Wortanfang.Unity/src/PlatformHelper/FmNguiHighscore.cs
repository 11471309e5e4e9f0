using LorroMex.GameHelper;
using LorroMex.Helper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// The highscore window; this game keeps no highscores, so it shows only its OK.
	/// </summary>
	public class FmNguiHighscore : MonoBehaviour
	{
		public static void ShowHighscore(FmHighscoreViewController controller, Callback callback)
		{
			GameObject window = FmGameObject.Create(null, "Highscore");
			FmGameObject.CreateCloseButton(window, "OK", "OK", callback == null ? null : new System.Action(callback));
		}
	}
}
