////*** *********************************************************************************** ***
////*** Name: AppMainMenu
////*** Description: Skript das zu jedem Control der Szene MainMenu gehört.
////*** Stellt Funktionen zur Steuerung der Anzeige zur Verfuegung.
////***
////*** *********************************************************************************** ***

using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;

namespace LorroMex
{
    /// <summary>
    /// Supplies the game-specific controller to the shared menu logic; Awake calls this before
    /// anything else.
    /// </summary>
    public class AppMainMenu : FmUnityMainMenu
    {
        protected override FmMainMenuController GetMainMenuController(IFmMainMenuView view)
        {
            return new WortanfangMainMenuController(view);
        }
    }
}
