using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// Shows a number in the label beside it; an animated change counts to the new value one step
	/// a frame.
	/// </summary>
	public class FmNguiValueAnimator : MonoBehaviour
	{
		int shownValue;
		int targetValue;

		public void SetValue(int value)
		{
			this.targetValue = value;
			this.Show(value);
		}

		public void SetValueAnimated(int value)
		{
			this.targetValue = value;
		}

		void Update()
		{
			if (this.shownValue != this.targetValue)
				this.Show(this.shownValue + (this.targetValue > this.shownValue ? 1 : -1));
		}

		void Show(int value)
		{
			this.shownValue = value;
			this.GetComponent<UILabel>().text = value.ToString();
		}
	}
}
