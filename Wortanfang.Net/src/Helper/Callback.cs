namespace LorroMex.Helper
{
	/// <summary>
	/// Called when a window's OK is pressed.
	/// </summary>
	public delegate void Callback();
}
