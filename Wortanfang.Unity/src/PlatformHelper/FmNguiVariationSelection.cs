using System;
using LorroMex.GameHelper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// The selection of a game's variation; a game without variations has none in its scene.
	/// </summary>
	public class FmNguiVariationSelection : MonoBehaviour
	{
		/// <summary>
		/// Told the variation the player selects.
		/// </summary>
		public Action<FmGameVariation> VariationChanged;
	}
}
