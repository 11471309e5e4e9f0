using System.Collections.Generic;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A message box with title, text and OK, shown above the scene until OK is pressed.
	/// </summary>
	public class FmNguiInfoBox : MonoBehaviour
	{
		static readonly List<GameObject> openBoxes = new List<GameObject>();

		public static void ShowInfoBox(string title, string text)
		{
			GameObject box = FmGameObject.Create(null, "InfoBox");
			box.AddComponent<FmNguiInfoBox>();
			FmGameObject.CreateLabel(box, "Title", title);
			FmGameObject.CreateLabel(box, "Text", text);
			FmGameObject.CreateCloseButton(box, "OK", "OK", null);
			openBoxes.Add(box);
		}

		public static void CloseAll()
		{
			foreach (GameObject box in openBoxes.ToArray())
				Destroy(box);
		}

		void OnDestroy()
		{
			openBoxes.Remove(this.gameObject);
		}
	}
}
