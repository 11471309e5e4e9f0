namespace LorroMex.GameHelper
{
	// Level and training types of the game controller's overrides; this game has no levels.

	/// <summary>
	/// The parameters of one level.
	/// </summary>
	public class FmLevelParameter { }

	/// <summary>
	/// The levels of a game.
	/// </summary>
	public class FmLevelParameterCollection { }

	/// <summary>
	/// The levels shown to the player.
	/// </summary>
	public class FmGameLevel { }

	/// <summary>
	/// How a game is played.
	/// </summary>
	public enum EFmTrainingsMode { }
}
