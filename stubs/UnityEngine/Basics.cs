// Stand-in for Unity's values, assets, Application, Debug, Resources, Input and Time (the engine can't be had here): console versions.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>An RGBA color with float channels.</summary>
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) => (this.r, this.g, this.b, this.a) = (r, g, b, a);

		public static Color clear => new(0, 0, 0, 0);
		public static Color red => new(1, 0, 0);
		public static Color white => new(1, 1, 1);
		public static Color black => new(0, 0, 0);
		public static Color gray => new(0.5f, 0.5f, 0.5f);
		public static Color green => new(0, 1, 0);

		public static bool operator ==(Color x, Color y) => x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		public static bool operator !=(Color x, Color y) => !(x == y);
		public override bool Equals(object o) => o is Color c && this == c;
		public override int GetHashCode() => HashCode.Combine(this.r, this.g, this.b, this.a);
		public override string ToString() => FormattableString.Invariant($"RGBA({this.r:F3}, {this.g:F3}, {this.b:F3}, {this.a:F3})");
	}

	/// <summary>A 3D vector.</summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 zero => new(0, 0, 0);
		public static Vector3 one => new(1, 1, 1);
	}

	/// <summary>The keys the game asks for.</summary>
	public enum KeyCode { None, Backspace, Return, Escape }

	/// <summary>A text file asset.</summary>
	public class TextAsset : Object
	{
		public TextAsset(string text) => this.text = text;
		public string text { get; }
	}

	/// <summary>A sound; with no sound files here, a clip is only its name.</summary>
	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	/// <summary>Plays sounds as lines on the screen.</summary>
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Console.WriteLine("♪ " + clip?.name);
	}

	/// <summary>The running application.</summary>
	public static class Application
	{
		/// <summary>Loads that scene at the start of the next frame.</summary>
		public static void LoadLevel(string name) => Engine.PendingLevel = name;
		public static string loadedLevelName { get; internal set; }
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
		public static void Quit() => Engine.IsQuitting = true;
		public static bool isWebPlayer => false;

		/// <summary>As Unity on Linux: $HOME/.config/unity3d/company/product.</summary>
		public static string persistentDataPath => Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", ".config", "unity3d", Engine.CompanyName, Engine.ProductName);
	}

	/// <summary>Logs to the engine's console, stderr.</summary>
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	/// <summary>Loads text assets from the Resources folder beside the program.</summary>
	public static class Resources
	{
		/// <summary>The first file named path (without extension) as a TextAsset, or null.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
			string name = Path.GetFileName(path);
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir).Order(StringComparer.Ordinal))
					if (Path.GetFileNameWithoutExtension(f) == name)
						return new TextAsset(File.ReadAllText(f)) { name = name };
			return null;
		}

		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	/// <summary>Keyboard input.</summary>
	public static class Input
	{
		/// <summary>True only during the frame after Engine.PressKey(key).</summary>
		public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);
	}

	/// <summary>The engine's clock, in seconds.</summary>
	public static class Time
	{
		public static float realtimeSinceStartup => Engine.Clock;
		public static float time => Engine.Clock;
		public static float deltaTime { get; internal set; }
	}
}
