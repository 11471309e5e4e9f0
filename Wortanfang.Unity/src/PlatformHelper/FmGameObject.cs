using System;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// Helpers for scene objects: showing and hiding, finding, and building the widgets' labels and
	/// buttons.
	/// </summary>
	public static class FmGameObject
	{
		public static void SetActive(GameObject gameObject, bool active)
		{
			gameObject.SetActive(active);
		}

		public static void SetActive(Component component, bool active)
		{
			component.gameObject.SetActive(active);
		}

		public static void SetActive(bool active, params GameObject[] gameObjects)
		{
			foreach (GameObject gameObject in gameObjects)
				gameObject.SetActive(active);
		}

		/// <summary>
		/// The active object of the scene with the name; null when there is none.
		/// </summary>
		public static GameObject FindGameObjectInScene(string name)
		{
			return GameObject.Find(name);
		}

		/// <summary>
		/// A new object below the parent, or a root object when the parent is null.
		/// </summary>
		public static GameObject Create(GameObject parent, string name)
		{
			GameObject gameObject = new GameObject(name);
			if (parent != null)
				gameObject.transform.parent = parent.transform;
			return gameObject;
		}

		public static UILabel CreateLabel(GameObject parent, string name, string text)
		{
			UILabel label = Create(parent, name).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		/// <summary>
		/// A button showing the text, running onClick when pressed.
		/// </summary>
		public static UIButton CreateButton(GameObject parent, string name, string text, Action onClick)
		{
			UIButton button = CreateLabel(parent, name, text).gameObject.AddComponent<UIButton>();
			button.onClick = onClick;
			return button;
		}

		/// <summary>
		/// A button that destroys the object when pressed, then runs the callback.
		/// </summary>
		public static UIButton CreateCloseButton(GameObject window, string name, string text, Action callback)
		{
			return CreateButton(window, name, text, delegate
			{
				UnityEngine.Object.Destroy(window);
				if (callback != null)
					callback();
			});
		}
	}
}
