using System;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// Runs an action when Escape (the back key) is pressed while its object is active.
	/// </summary>
	public class FmNguiEscHandler : MonoBehaviour
	{
		Action action;

		public static void Register(GameObject gameObject, Action action)
		{
			gameObject.AddComponent<FmNguiEscHandler>().action = action;
		}

		void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape))
				this.action();
		}
	}
}
