using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A message box with title, text and OK, shown above the scene until OK is pressed; a new one
	/// replaces it.
	/// </summary>
	public class FmNguiInfoBox : MonoBehaviour
	{
		static GameObject openBox;

		public static void ShowInfoBox(string title, string text)
		{
			CloseAll();
			openBox = FmGameObject.Create(null, "InfoBox");
			FmGameObject.CreateLabel(openBox, "Title", title);
			FmGameObject.CreateLabel(openBox, "Text", text);
			FmGameObject.CreateCloseButton(openBox, "OK", "OK", null);
		}

		public static void CloseAll()
		{
			if (openBox != null)
				Destroy(openBox);
			openBox = null;
		}
	}
}
