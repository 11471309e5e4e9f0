/*
 * Builds a settings window under a new root object from an auto mask collection. Checkbox and
 * slider items each get a control that edits a local copy of the value, plus a write-back action.
 * OK runs every write-back and then the callback. Cancel only destroys the window, so the items
 * keep their old values. Items of any other type are skipped.
 */
using System;
using System.Collections.Generic;
using LorroMex.GameHelper;
using LorroMex.Helper;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// A window built from an auto mask: each item with its value and description, a checkbox toggling, a slider
	/// taking a value. OK writes the values back and calls the callback; Cancel drops them.
	/// </summary>
	public class FmNguiAutoMaskWindow : MonoBehaviour
	{
		public static FmNguiAutoMaskWindow Create(bool fullscreen, string title, FmAutoMaskCollection itemCollection, Callback callback)
		{
			GameObject window = FmGameObject.Create(null, "AutoMaskWindow");
			FmGameObject.CreateLabel(window, "Title", title);

			// Holds one action per checkbox or slider item, run only from OK, so the items change
			// all together or not at all.
			List<Action> writeBack = new List<Action>();
			foreach (FmAutoMaskData item in itemCollection.Items)
			{
				if (item is FmAutoMaskCheckboxData)
					writeBack.Add(AddCheckbox(window, (FmAutoMaskCheckboxData)item));
				else if (item is FmAutoMaskSliderData)
					writeBack.Add(AddSlider(window, (FmAutoMaskSliderData)item));
			}

			FmGameObject.CreateCloseButton(window, "OK", "OK", delegate
			{
				foreach (Action write in writeBack)
					write();
				if (callback != null)
					callback();
			});
			FmGameObject.CreateCloseButton(window, "Cancel", "Abbrechen", null);
			return window.AddComponent<FmNguiAutoMaskWindow>();
		}

		static Action AddCheckbox(GameObject window, FmAutoMaskCheckboxData item)
		{
			// Pressing the button flips this captured copy; the item itself is written only by the
			// returned action.
			bool value = item.Value;
			UIButton button = FmGameObject.CreateButton(window, item.Title, CheckboxText(value), null);
			FmGameObject.CreateLabel(button.gameObject, "Description", item.Description);
			button.onClick = delegate
			{
				value = !value;
				button.GetComponent<UILabel>().text = CheckboxText(value);
			};
			return () => item.Value = value;
		}

		static string CheckboxText(bool value)
		{
			return value ? "an" : "aus";
		}

		static Action AddSlider(GameObject window, FmAutoMaskSliderData item)
		{
			float value = item.Value;
			UILabel label = FmGameObject.CreateLabel(window, item.Title, item.Format(value));
			FmGameObject.CreateLabel(label.gameObject, "Description", item.Description);
			// A read-only item gets its label but no slider, and its write-back does nothing.
			if (item.ReadOnly)
				return delegate { };

			// The slider runs from 0 to 1 over the item's range.
			UISlider slider = label.gameObject.AddComponent<UISlider>();
			// Maps the value onto 0..1: with range 10..20, a value of 15 gives 0.5, and onChange
			// maps 0.5 back to 15.
			slider.value = (value - item.MinValue) / (item.MaxValue - item.MinValue);
			slider.onChange = delegate
			{
				value = item.MinValue + slider.value * (item.MaxValue - item.MinValue);
				label.text = item.Format(value);
			};
			return () => item.Value = value;
		}
	}
}
