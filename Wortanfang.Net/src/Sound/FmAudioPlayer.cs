using System;

namespace LorroMex.Sound
{
	/// <summary>
	/// Channels: a sound on a channel replaces the one playing there.
	/// </summary>
	public enum EFmAudioChannel
	{
		Channel1,
		Channel2,
		Channel3,
		Channel4,
		Channel5
	}

	/// <summary>
	/// Plays the game's sounds by name through the engine's audio.
	/// </summary>
	public static class FmAudioPlayer
	{
		/// <summary>
		/// The engine's audio: plays the named sound on the channel at the volume, or stops the
		/// channel when the name is null. Set when the framework is joined to the platform.
		/// </summary>
		public static Action<EFmAudioChannel, string, float> Output;

		public static void Play(EFmAudioChannel channel, string name, float volume)
		{
			if (Output != null)
				Output(channel, name, volume);
		}

		/// <summary>
		/// Plays on the first channel.
		/// </summary>
		public static void Play(string name, float volume)
		{
			Play(EFmAudioChannel.Channel1, name, volume);
		}

		public static void StopAllChannel()
		{
			foreach (EFmAudioChannel channel in Enum.GetValues(typeof(EFmAudioChannel)))
				Play(channel, null, 0f);
		}
	}
}
