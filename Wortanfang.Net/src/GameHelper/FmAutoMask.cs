using System;
using System.Collections.Generic;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// The items of a window that builds itself from them (an auto mask), in order.
	/// </summary>
	public class FmAutoMaskCollection
	{
		readonly List<FmAutoMaskData> items = new List<FmAutoMaskData>();

		public List<FmAutoMaskData> Items
		{
			get { return this.items; }
		}

		public void Add(FmAutoMaskData item)
		{
			this.items.Add(item);
		}

		public void AddSeparator()
		{
			this.items.Add(new FmAutoMaskSeparator());
		}
	}

	/// <summary>
	/// One item of an auto mask with its title and description.
	/// </summary>
	public abstract class FmAutoMaskData
	{
		readonly string title;
		readonly string description;

		protected FmAutoMaskData(string title, string description)
		{
			this.title = title;
			this.description = description;
		}

		public string Title
		{
			get { return this.title; }
		}

		public string Description
		{
			get { return this.description; }
		}
	}

	/// <summary>
	/// A line between groups of items.
	/// </summary>
	public class FmAutoMaskSeparator : FmAutoMaskData
	{
		public FmAutoMaskSeparator() : base(string.Empty, string.Empty) { }
	}

	/// <summary>
	/// A checkbox that reads and writes its value through the getter and setter.
	/// </summary>
	public class FmAutoMaskCheckboxData : FmAutoMaskData
	{
		readonly Func<bool> getter;
		readonly Action<bool> setter;

		public FmAutoMaskCheckboxData(string title, string description, Func<bool> getter, Action<bool> setter)
			: base(title, description)
		{
			this.getter = getter;
			this.setter = setter;
		}

		public bool Value
		{
			get { return this.getter(); }
			set { this.setter(value); }
		}
	}

	/// <summary>
	/// A slider from minValue to maxValue that reads and writes its value through the getter and
	/// setter and shows it through the formatter.
	/// </summary>
	public class FmAutoMaskSliderData : FmAutoMaskData
	{
		readonly float minValue;
		readonly float maxValue;
		readonly float stepSize;
		readonly bool readOnly;
		readonly Func<float> getter;
		readonly Action<float> setter;
		readonly Func<float, string> formatter;

		/// <param name="stepSize">Values are rounded to steps of this size; 0 for no steps.</param>
		/// <param name="readOnly">The value is shown but cannot be changed.</param>
		public FmAutoMaskSliderData(string title, string description, float minValue, float maxValue, float stepSize, bool readOnly,
			Func<float> getter, Action<float> setter, Func<float, string> formatter)
			: base(title, description)
		{
			this.minValue = minValue;
			this.maxValue = maxValue;
			this.stepSize = stepSize;
			this.readOnly = readOnly;
			this.getter = getter;
			this.setter = setter;
			this.formatter = formatter;
		}

		public float MinValue
		{
			get { return this.minValue; }
		}

		public float MaxValue
		{
			get { return this.maxValue; }
		}

		public bool ReadOnly
		{
			get { return this.readOnly; }
		}

		public float Value
		{
			get { return this.getter(); }
			set { this.setter(this.stepSize > 0 ? (float)Math.Round(value / this.stepSize) * this.stepSize : value); }
		}

		public string Format(float value)
		{
			return this.formatter(value);
		}
	}

	/// <summary>
	/// The level controls that every game's config window starts with.
	/// </summary>
	public static class FmAutoMaskGameConfigStandardControls
	{
		/// <summary>
		/// Adds the level controls for the levels; a game without levels (null) gets none.
		/// </summary>
		public static void Create(FmAutoMaskCollection collection, FmLevelParameterCollection levels, bool showStartLevel, bool showAutoLevelChange)
		{
		}
	}
}
