using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A button of the on-screen keyboard whose text color can be changed.
	/// </summary>
	public class FmNguiKeyboardButton : MonoBehaviour
	{
		public Color ForeColor
		{
			get { return this.GetComponent<UILabel>().color; }
		}

		public void SetForeColor(Color color)
		{
			this.GetComponent<UILabel>().color = color;
		}
	}
}
