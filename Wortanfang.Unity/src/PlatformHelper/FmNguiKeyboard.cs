using System;
using System.Collections.Generic;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// An on-screen keyboard: a key per letter, backspace and additional buttons. It writes the
	/// typed text into its input label and reports each change.
	/// </summary>
	public class FmNguiKeyboard : MonoBehaviour
	{
		UILabel inputLabel;
		GameObject letterKeys;

		/// <summary>
		/// Told the whole input after each key.
		/// </summary>
		public Action<string> InputChanged;

		/// <summary>
		/// Told the button's id and the input when an additional button is pressed.
		/// </summary>
		public Action<int, string> AdditionalButtonPressed;

		public static FmNguiKeyboard Create(GameObject parent, UILabel inputLabel)
		{
			FmNguiKeyboard keyboard = FmGameObject.Create(parent, "Keyboard").AddComponent<FmNguiKeyboard>();
			keyboard.inputLabel = inputLabel;
			keyboard.letterKeys = FmGameObject.Create(keyboard.gameObject, "Keys");
			FmGameObject.CreateButton(keyboard.gameObject, "Backspace", "<-", keyboard.RemoveLastChar);
			return keyboard;
		}

		/// <summary>
		/// Replaces the letter keys: one key per char, named after it.
		/// </summary>
		public void SetChars(List<char> chars)
		{
			for (int i = this.letterKeys.transform.childCount - 1; i >= 0; i--)
				Destroy(this.letterKeys.transform.GetChild(i).gameObject);

			foreach (char c in chars)
			{
				string letter = c.ToString();
				FmGameObject.CreateButton(this.letterKeys, letter, letter, () => this.SetInput(this.inputLabel.text + letter));
			}
		}

		public void ClearInput()
		{
			this.inputLabel.text = string.Empty;
		}

		/// <summary>
		/// Adds a button beside the keys that reports its id and the input when pressed.
		/// </summary>
		public FmNguiKeyboardButton AddAdditionalButton(int id, string text)
		{
			UIButton button = FmGameObject.CreateButton(this.gameObject, text, text, null);
			button.onClick = delegate
			{
				if (this.AdditionalButtonPressed != null)
					this.AdditionalButtonPressed(id, this.inputLabel.text);
			};
			return button.gameObject.AddComponent<FmNguiKeyboardButton>();
		}

		void RemoveLastChar()
		{
			string text = this.inputLabel.text;
			if (text.Length > 0)
				this.SetInput(text.Substring(0, text.Length - 1));
		}

		void SetInput(string text)
		{
			this.inputLabel.text = text;
			if (this.InputChanged != null)
				this.InputChanged(text);
		}
	}
}
