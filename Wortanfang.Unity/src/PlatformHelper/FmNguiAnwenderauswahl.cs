using LorroMex.GameHelper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// The user selection: shows the current user in its label.
	/// </summary>
	public class FmNguiAnwenderauswahl : MonoBehaviour
	{
		public void UpdateCurrentUser()
		{
			this.GetComponent<UILabel>().text = FmGlobalUsers.CurrentUserId;
		}
	}
}
