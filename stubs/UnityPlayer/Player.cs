// Stand-in for the Unity player (the engine can't be had here): runs the frames, takes typed
// commands and prints the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace LorroMex.UnityPlayer
{
	/// <summary>
	/// Plays the game from commands: press NAME, set NAME VALUE (a slider, 0 to 1), esc, pause,
	/// resume, wait SECONDS, quit. Time passes only with the frames: one a command, and those of
	/// a wait.
	/// </summary>
	public class Player
	{
		/// <summary>
		/// A frame's time; a binary fraction, so the clock adds up exactly.
		/// </summary>
		public const float FrameTime = 0.125f;

		public const string Help = "Befehle: press NAME | set NAME WERT(0..1) | esc | pause | resume | wait SEKUNDEN | quit";

		/// <summary>
		/// Starts the engine anew with the scene "Main".
		/// </summary>
		public Player()
		{
			Engine.Reset();
			Engine.SceneBuilder = Scenes.Build;
			Application.LoadLevel("Main");
		}

		/// <summary>
		/// Runs the command and a frame; returns what was printed meanwhile (sounds, addresses)
		/// followed by the screen.
		/// </summary>
		public string Execute(string command)
		{
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				this.Run(command.Trim());
				Engine.Frame(FrameTime);
			}
			finally
			{
				Console.SetOut(console);
			}
			return output + this.Screen();
		}

		void Run(string command)
		{
			string[] words = command.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words.Length == 0 ? string.Empty : words[0].ToLower())
			{
				case "":
					break;
				case "press":
					UIButton button = Find<UIButton>(argument);
					if (button == null)
						Console.WriteLine("Kein Knopf '{0}'", argument);
					else if (button.onClick != null)
						button.onClick();
					break;
				case "set":
					int space = argument.LastIndexOf(' ');
					UISlider slider = space < 0 ? null : Find<UISlider>(argument.Substring(0, space));
					if (slider == null)
						Console.WriteLine("Kein Regler in '{0}'", argument);
					else
						slider.value = float.Parse(argument.Substring(space + 1), CultureInfo.InvariantCulture);
					break;
				case "esc":
					Engine.PressKey(KeyCode.Escape);
					break;
				case "pause":
					Engine.ApplicationPause(true);
					break;
				case "resume":
					Engine.ApplicationPause(false);
					break;
				case "wait":
					double seconds = double.Parse(argument, CultureInfo.InvariantCulture);
					for (int i = 1; i < seconds / FrameTime; i++)
						Engine.Frame(FrameTime);
					break;
				case "quit":
					Application.Quit();
					break;
				default:
					Console.WriteLine(Help);
					break;
			}
		}

		/// <summary>
		/// The component on the last active object of that name, the topmost window first.
		/// </summary>
		static T Find<T>(string name) where T : class
		{
			return Engine.AllObjects().Where(o => o.activeInHierarchy && o.name.Equals(name, StringComparison.OrdinalIgnoreCase))
				.Select(o => o.GetComponent<T>()).LastOrDefault(c => c != null);
		}

		/// <summary>
		/// The scene's active, visible widgets, indented by depth: "name: text" for a label,
		/// "[name] text" for a button, "(name)" for an image, with a slider's position.
		/// </summary>
		public string Screen()
		{
			StringBuilder screen = new StringBuilder("=== " + Application.loadedLevelName + " ===" + Environment.NewLine);
			foreach (GameObject o in Engine.AllObjects().Where(o => o.activeInHierarchy))
			{
				UIWidget widget = o.GetComponent<UIWidget>();
				if (widget == null || widget.color.a == 0)
					continue;
				UILabel label = widget as UILabel;
				string text = label == null ? null : Regex.Replace(label.text, @"\[[0-9a-fA-F]{6}\]|\[-\]", string.Empty);
				string line = o.GetComponent<UIButton>() != null ? "[" + o.name + "] " + text
					: label != null ? (text.Length == 0 ? null : o.name + ": " + text)
					: "(" + o.name + ")";
				if (o.GetComponent<UISlider>() != null)
					line += string.Format(CultureInfo.InvariantCulture, "  <Regler {0:0.00}>", o.GetComponent<UISlider>().value);
				if (line == null)
					continue;
				string indent = new string(' ', 2 * Depth(o.transform));
				screen.AppendLine(indent + line.TrimEnd().Replace("\n", Environment.NewLine + indent + "  "));
			}
			return screen.ToString();
		}

		static int Depth(Transform transform)
		{
			return transform.parent == null ? 0 : 1 + Depth(transform.parent);
		}
	}
}
