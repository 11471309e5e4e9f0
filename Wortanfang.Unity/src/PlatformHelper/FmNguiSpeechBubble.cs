using System.Collections.Generic;
using LorroMex.Helper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A text in a bubble at a control; it closes after its seconds, or when tapped if so asked.
	/// </summary>
	public class FmNguiSpeechBubble : MonoBehaviour
	{
		static readonly List<GameObject> openBubbles = new List<GameObject>();

		float closeTime;
		Callback destroyCallback;

		/// <param name="parent">The panel the bubble belongs to; null for the scene.</param>
		/// <param name="anchor">The control the bubble points at; null for none.</param>
		public static void Show(GameObject parent, Transform anchor, string text, Callback destroyCallback, int seconds, bool closeOnTap)
		{
			UILabel label = FmGameObject.CreateLabel(parent, "SpeechBubble", text);
			if (anchor != null)
				label.transform.localPosition = anchor.localPosition;
			if (closeOnTap)
				label.gameObject.AddComponent<UIButton>().onClick = () => Destroy(label.gameObject);

			FmNguiSpeechBubble bubble = label.gameObject.AddComponent<FmNguiSpeechBubble>();
			bubble.closeTime = Time.realtimeSinceStartup + seconds;
			bubble.destroyCallback = destroyCallback;
			openBubbles.Add(label.gameObject);
		}

		public static void Show(Transform anchor, string text, Callback destroyCallback, int seconds, bool closeOnTap)
		{
			Show(null, anchor, text, destroyCallback, seconds, closeOnTap);
		}

		public static void CloseAllSpeechBubbles()
		{
			foreach (GameObject bubble in openBubbles.ToArray())
				Destroy(bubble);
		}

		void Update()
		{
			if (Time.realtimeSinceStartup >= this.closeTime)
				Destroy(this.gameObject);
		}

		void OnDestroy()
		{
			openBubbles.Remove(this.gameObject);
			if (this.destroyCallback != null)
				this.destroyCallback();
		}
	}
}
