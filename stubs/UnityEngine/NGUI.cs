// Stand-in for the NGUI widget library (it can't be had here): widgets only hold values; tweens finish at once.
using System;

namespace UnityEngine
{
	/// <summary>NGUI: a widget.</summary>
	public class UIWidget : MonoBehaviour
	{
		public Color color = Color.white;
	}

	/// <summary>NGUI: a text label.</summary>
	public class UILabel : UIWidget
	{
		public string text = "";
	}

	/// <summary>NGUI: a sprite of an atlas.</summary>
	public class UISprite : UIWidget
	{
		public string spriteName;
	}

	/// <summary>NGUI: a sprite of a texture.</summary>
	public class UI2DSprite : UIWidget { }

	/// <summary>NGUI: a button; the player presses it by invoking onClick.</summary>
	public class UIButton : MonoBehaviour
	{
		public Action onClick;
	}

	/// <summary>NGUI: a slider; setting value (clamped to 0..1) invokes onChange.</summary>
	public class UISlider : MonoBehaviour
	{
		float sliderValue;
		public Action onChange;

		public float value
		{
			get => this.sliderValue;
			set
			{
				this.sliderValue = Math.Clamp(value, 0f, 1f);
				this.onChange?.Invoke();
			}
		}
	}

	/// <summary>NGUI: animates a value; PlayForward here finishes at once.</summary>
	public abstract class UITweener : MonoBehaviour
	{
		public float delay;

		public void ResetToBeginning() => this.Apply(false);
		public void PlayForward() => this.Apply(true);

		/// <summary>Applies the end value if atEnd, else the start value.</summary>
		protected abstract void Apply(bool atEnd);
	}

	/// <summary>NGUI: tweens the alpha of the UIWidget on the same object.</summary>
	public class TweenAlpha : UITweener
	{
		public float from = 1f, to = 1f;

		protected override void Apply(bool atEnd)
		{
			if (this.GetComponent<UIWidget>() is UIWidget w)
				w.color.a = atEnd ? this.to : this.from;
		}
	}

	/// <summary>NGUI: tweens transform.localScale.</summary>
	public class TweenScale : UITweener
	{
		public Vector3 from = Vector3.one, to = Vector3.one;

		protected override void Apply(bool atEnd) => this.transform.localScale = atEnd ? this.to : this.from;
	}

	/// <summary>NGUI: tweens transform.localPosition.</summary>
	public class TweenPosition : UITweener
	{
		public Vector3 from, to;

		protected override void Apply(bool atEnd) => this.transform.localPosition = atEnd ? this.to : this.from;
	}
}
