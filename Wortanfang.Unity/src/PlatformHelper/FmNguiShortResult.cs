using LorroMex.GameHelper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// The points of a game with the result items' titles, until closed.
	/// </summary>
	public class FmNguiShortResult : MonoBehaviour
	{
		static GameObject result;

		public static void Show(int points, FmAutoMaskCollection itemCollection, FmGameController controller)
		{
			Close();
			result = FmGameObject.CreateLabel(null, "ShortResult", points.ToString()).gameObject;
			if (itemCollection != null)
				foreach (FmAutoMaskData item in itemCollection.Items)
					FmGameObject.CreateLabel(result, "Item", item.Title);
		}

		public static void Close()
		{
			if (result != null)
				Destroy(result);
			result = null;
		}
	}
}
