/*
 * Hooks the framework's static outputs to the engine: the stopwatch clock reads engine real time,
 * data and the log go under the persistent data folder, German texts load from a resource, and
 * sounds play through AudioSource.
 */
using System.IO;
using LorroMex.GameHelper;
using LorroMex.Helper;
using LorroMex.Helper.Localization;
using LorroMex.Sound;
using UnityEngine;

namespace LorroMex.PlatformHelper
{
	/// <summary>
	/// Joins the framework to the engine: clock, data folder, log output, texts and sound.
	/// </summary>
	public static class ConnectHelperDLLsToUnity
	{
		public static void Connect(IFmAppDef appDef)
		{
			FmGlobalStopwatchCollection.Clock = () => Time.realtimeSinceStartup;

			FmAppPath.Data = new FmAppPath(Application.persistentDataPath);
			Directory.CreateDirectory(FmAppPath.Data.Root);
			FmLogging.LogFileName = Path.Combine(FmAppPath.Data.Root, "Logfile.txt");
			FmLogging.Output = message => Debug.Log(message);

			FmLocalization.SetLanguage(FmLanguage.German, Resources.Load<TextAsset>("Texte_de").text);

			FmAudioPlayer.Output = (channel, name, volume) =>
			{
				// A null name is how FmAudioPlayer stops a channel, and it plays nothing here.
				if (name != null)
					AudioSource.PlayClipAtPoint(new AudioClip(name), Vector3.zero, volume);
			};
		}
	}
}
