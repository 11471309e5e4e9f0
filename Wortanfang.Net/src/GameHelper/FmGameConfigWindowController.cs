using LorroMex.GameHelper.Config;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// Shows a game's settings of the current user in a window built from the game's auto mask; OK
	/// saves them, Cancel drops the change.
	/// </summary>
	public abstract class FmGameConfigWindowController
	{
		protected abstract FmAutoMaskCollection CreateConfigAutoMask(FmGameConfig config);

		public void ShowConfigWindow(IFmShowAutoMaskWindow view, CsGameDefinition gameDefinition)
		{
			FmGameConfig config = FmGameConfig.Load(gameDefinition.GameConfigType, FmGlobalUsers.CurrentUserId);
			view.ShowAutoMaskWindow(false, gameDefinition.DisplayName, this.CreateConfigAutoMask(config), delegate { config.Save(); });
		}
	}
}
