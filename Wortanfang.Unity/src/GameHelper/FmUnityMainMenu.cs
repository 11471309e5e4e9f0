////*** *********************************************************************************** ***
////*** Name: FmUnityMainMenu
////*** Description: Stellt allgemeinen Funktionen zur Steuerung der
////*** Anzeige zur Verfuegung
////***
////*** *********************************************************************************** ***

using UnityEngine;
using LorroMex.Helper;
using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;
using LorroMex.PlatformHelper;

namespace LorroMex.GameHelper 
{
    public abstract class FmUnityMainMenu : MonoBehaviour, IFmMainMenuView, IFmShowAutoMaskWindow
    {
        /// <summary>
        /// Static, so the most recently awakened menu replaces the controller used by all
        /// instances, including the delegates created in Awake.
        /// </summary>
        private static FmMainMenuController controller;

        /// <summary>
        /// Aufruf des Logfileviewers bei vierfachem Antippen der Überschrift
        /// </summary>
        private FmDelegateCaller logfileViewHandler;

        public FmNguiAnwenderauswahl anwenderauswahl;
        public FmNguiVariationSelection variationSelection;

        protected abstract FmMainMenuController GetMainMenuController(IFmMainMenuView view);

        private void OnVariationChanged(FmGameVariation variation)
        {
            controller.RequestVariationChanged(variation);
        }

        /// <summary>
        /// The controller is created before the variation delegate and the log handler, because
        /// both rely on it or are used through it later.
        /// </summary>
        private void Awake()
        {
            controller = GetMainMenuController(this);

            // Delegate des Variations-Controls initialisieren
            if (variationSelection != null)
            {
                variationSelection.VariationChanged = delegate(FmGameVariation variation)
                {
                    controller.RequestVariationChanged(variation);
                };
            }

            // Four header taps within 1500 ms open the log viewer; slower taps do not trigger it.
            logfileViewHandler = new FmDelegateCaller(new System.TimeSpan(0, 0, 0, 0, 1500), 4, delegate
            {
                FmNguiLogfileView.ShowLogfile();
            });
        }

        /// <summary>
        /// Die Startsequenz des Plugins. Wird vor der ersten Bildaufbau aufgerufen.
        /// </summary>
        public void Start()
        {
            // Registers the escape handler only after the controls are filled, so canceling always
            // reaches a fully initialised controller.
            DataToControls();
            FmNguiEscHandler.Register(gameObject, controller.RequestCanceling);
        }

        public void RunGameButtonPressed()
        {
            controller.RequestStartGame();
        }

        public void SettingsButtonPressed()
        {
            controller.RequestConfigView();
        }

        public void HighscoreViewSelected()
        {
            controller.RequestHighScoreView();
        }

        public void HelpButtonPressed()
        {
            Application.OpenURL(HelpFilePath.Get());
        }

        /// <summary>
        /// Each tap is counted by the delegate caller; only the fourth quick tap has an effect.
        /// </summary>
        public void HeaderClicked()
        {
            logfileViewHandler.Signal();
        }

        public void LogoPressed()
        {
            Application.OpenURL("http://www.brand.example");
        }

        /// <summary>
        /// Die Informationen aus unseren Datenobjekten in die Controls schreiben
        /// </summary>
        private void DataToControls()
        {
            anwenderauswahl.UpdateCurrentUser();
        }

        /// <summary>
        /// Beendet das Visualisierungsprogramm.
        /// </summary>
        public void CloseMainMenuView()
        {
            Application.Quit();
        }

        /// <summary>
        /// Startet das Spiel.
        /// 
        /// Hinweis: Diese Methode wird von IFmMainMenuView aufgerufen
        /// </summary>
        public void StartGame()
        {
            Application.LoadLevel("Uebung");
        }

        /// <summary>
        /// Zeigt das Highscore-Fenster an.
        /// 
        /// Hinweis: Diese Methode wird von IFmMainMenuView aufgerufen
        /// </summary>
        /// <param name="highscoreController">Der Controller für die Datenbeschaffung </param>
        public void ShowHighscore(FmHighscoreViewController highscoreController)
        {
            FmNguiHighscore.ShowHighscore(highscoreController, null);
        }

        /// <summary>
        /// Zeigt einen Integritätstestdialog an. Pro Datei in der Auflistung wird
        /// eine Zeile angezeigt, wobei der String einen Statustext enthält und
        /// navigierbar bzw. selektierbar ist, sofern in der Datei ein Fehler auftrat.
        /// </summary>
        /// <param name="title">Titel des Fensters, der auf OKClick geprüft werden soll.</param>
        /// <param name="itemCollection">Die Liste der anzuzeigenden Dateien. Pro Datei eine Zeile.</param>
        /// <param name="callback">Die Callback-Methode soll aufgerufen werden, sobald der OK-Button angeklickt wird.</param>
        public void ShowAutoMaskWindow(bool fullscreen, string title, FmAutoMaskCollection itemCollection, Callback callback)
        {
            FmNguiAutoMaskWindow.Create(fullscreen, title, itemCollection, callback);
        }

        /// <summary>
        /// Zeigt einen Hilfstext zu einem konkreten Cotrol an
        /// </summary>
        public void ShowTooltip(EFmMainMenuControls control, string msg, Callback destroyCallback, int timeLimit)
        {
            // A known control anchors the bubble to that scene object; NotSet shows an unanchored
            // bubble instead.
            if (control != EFmMainMenuControls.NotSet)
            {
                string controlName = GetControlName(control);
                // An unmapped control is already logged by GetControlName, so no bubble is shown.
                if (controlName == null) { return; }

                GameObject controlObject = FmGameObject.FindGameObjectInScene(controlName);

                if (controlObject == null)
                {
                    FmDebug.LogMethod(true, "Die Szene enthält kein GameObject mit dem Namen '{0}'", controlName);
                    return;
                }
                FmNguiSpeechBubble.Show(controlObject.transform, msg, destroyCallback, timeLimit, false);
                return;
            }
            FmNguiSpeechBubble.Show(null, msg, destroyCallback, timeLimit, true);
            return;
        }

        /// <summary>
        /// Überprüft, an ob ein Steuerelement in der aktuellen Szene vorhanden ist
        /// </summary>
        public bool ControlExists(EFmMainMenuControls control)
        {
            // Returns false for unmapped controls as well as for names that are not found in the
            // scene.
            string controlName = GetControlName(control);
            if (controlName == null) { return false; }

            GameObject controlObject = FmGameObject.FindGameObjectInScene(controlName);
            return controlObject != null;
        }

        /// <summary>
        /// Liefert für einen EnumEntry den passenede Control namen
        /// </summary>
        private string GetControlName(EFmMainMenuControls control)
        {
            // These strings must match the GameObject names in the scene, or tooltips and
            // existence checks silently fail.
            switch (control)
            {
                case EFmMainMenuControls.Help:
                    return "ButtonHelp";
                case EFmMainMenuControls.Highscore:
                    return "ButtonHighscore";
                case EFmMainMenuControls.Settings:
                    return "ButtonSettings";
                case EFmMainMenuControls.VariationSelection:
                    return "VariationSelection";
                case EFmMainMenuControls.UserSelection:
                    return "UserSelection";
                default:
                    FmDebug.LogMethod(true, "Zu '{0}' gibt es kein passendes Control", control);
                    return null;
            }
        }

        public void CloseTooltip()
        {
            FmNguiSpeechBubble.CloseAllSpeechBubbles();
        }
    }
}
