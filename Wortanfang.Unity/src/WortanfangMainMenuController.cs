////*** *********************************************************************************** ***
////*** Name: WortanfangMainMenuController
////*** Description: Stellt allgemeinen Funktionen zur Steuerung des
////*** Hauptmenüs zur Verfuegung
////***
////*** *********************************************************************************** ***

using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;

namespace LorroMex
{
    /// <summary>
    /// Adapts the shared main menu controller to Wortanfang, and is created by AppMainMenu for its
    /// view.
    /// </summary>
    public class WortanfangMainMenuController : FmMainMenuController
    {
        public WortanfangMainMenuController(IFmMainMenuView view)
            : base(view)
        {
        }

        public override void InitializeApp()
        {
            // App initialization is handed to WortanfangAppProvider, and its result is discarded
            // here.
            WortanfangAppProvider.InitializeApp();
        }

        public override FmGameConfigWindowController GetGameConfigWindowController()
        {
            // Each call returns a new Wortanfang config controller for the settings window.
            return new WortanfangConfigController();
        }
    }
}
