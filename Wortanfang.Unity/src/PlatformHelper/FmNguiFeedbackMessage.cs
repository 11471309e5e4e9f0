using LorroMex.GameHelper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A feedback text whose look follows its type, e.g. "Feedback (Bonus)".
	/// </summary>
	public class FmNguiFeedbackMessage : MonoBehaviour
	{
		static GameObject message;

		public static void Show(EFmFeedbackType feedbackType, string text, int yPosition)
		{
			Close();
			message = FmGameObject.CreateLabel(null, "Feedback (" + feedbackType + ")", text).gameObject;
			message.transform.localPosition = new Vector3(0, yPosition, 0);
		}

		public static void Close()
		{
			if (message != null)
				Destroy(message);
			message = null;
		}
	}
}
