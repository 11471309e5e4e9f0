/*
 * Links the Wortanfang game scene to its controller. Awake builds the controller and an on-screen
 * keyboard, and Start runs the controller's Setup. After that, keyboard input, button clicks and
 * application pauses go to the controller as requests, and the controller calls back through the
 * view interfaces to change the scene. SetGameState decides which elements are visible, which
 * texts and colors they show for each game state, and remembers the state. A language change
 * replays that state. The three task words are stored by ShowTask and redrawn with the typed
 * prefix on every input change.
 */
using System;
using System.Collections.Generic;
using LorroMex.PlatformHelper;
using LorroMex.GameHelper;
using LorroMex.Helper;
using UnityEngine;
using LorroMex.Helper.Localization;

namespace LorroMex
{
    public class LogicConnector : MonoBehaviour, IWortanfangView, IFmGameView, IFmShowAutoMaskWindow, IFmLanguageChangedListener
    {
        /// <summary>
        /// Color.clear marks "not captured yet". The first SetGameState call stores the hint
        /// label's design color here before any state repaints it.
        /// </summary>
        private Color HintLabelDefaultColor = Color.clear;

        private WortanfangGameController gameController;
        /// <summary>
        /// Stored after each SetGameState so that LanguageChanged can apply the same state again
        /// with newly translated texts.
        /// </summary>
        private EsGameState currentGameState;
        private FmNguiKeyboard keyboard;  
     
        /// <summary>
        /// The three task words are kept here so that UpdateSolutionView can rebuild all three
        /// labels whenever the typed prefix changes.
        /// </summary>
        private string SavedWord1;
        private string SavedWord2;
        private string SavedWord3;

        /// <summary>
        /// The keyboard's extra button with id 0. Its presses go to AdditionalButtonPressed, and
        /// its fore color is switched between the standard and inactive colors by SetGameState.
        /// </summary>
        private FmNguiKeyboardButton tippButton; 
         
        public MainGuiElements MainGui;
        public TextAsset taskTextFile;
        public float soundVolume = 1f;

        #region MonoBehaviour Methoden 

        /// <summary>
        /// Creates the controller and the keyboard before Start. By the time the controller's Setup
        /// calls back into this view, the keyboard, the tip button and the captured colors already
        /// exist.
        /// </summary>
        private void Awake()
        {
            gameController = new WortanfangGameController(FmAppController.GameDefinition, this);

            keyboard = FmNguiKeyboard.Create(MainGui.SolvingWindow, MainGui.LabelInsertedSolution);
            keyboard.InputChanged = InputTextChanged;
            keyboard.AdditionalButtonPressed = AdditionalButtonPressed;
            // Added with id 0. AdditionalButtonPressed does not check the id, so any extra button
            // would also request a tip.
            tippButton = keyboard.AddAdditionalButton(0, LocWortanfang.Translated.Tipp);

            // The design colors of the word background and the tip button, restored by the states.
            MainGui.StandardBackgroundColor = MainGui.SpriteWord1.color;
            // Captured here, before any state has recolored the button. SolvingNoTipp changes the
            // color, and the other states restore it from this value.
            MainGui.TippButtonStandardColor = tippButton.ForeColor;

            // Paired with RemoveListener in OnDestroy, so localization does not keep calling a
            // destroyed scene object.
            FmLocalization.AddListener(this);
        }

        private void Start()
        {
            // Runs after every Awake, so the controller works with a fully wired view.
            gameController.Setup();
        }

        public void UnityEditorHint()
        {
            FmDebug.LogMethodStart(true);
        }

        private void OnDestroy()
        {
            FmLocalization.RemoveListener(this);
        }

        /// <summary>
        /// Forwards pause and resume to the controller. Pause events that arrive while no
        /// controller exists are ignored.
        /// </summary>
        private void OnApplicationPause(bool paused)
        {
            if (gameController == null)
            {
                return;
            }

            if (paused)
            {
                gameController.RequestApplicationPause();
            }
            else
            {
                gameController.RequestApplicationResume();
            }
        }

        void Update()
        {
            // Triggers the callbacks of the global stopwatch collection once per frame.
            FmGlobalStopwatchCollection.TriggerTimerCallbacks();
        }
        #endregion

        #region IWortanfangView methods used by controller --> GUI

        public void StartButtonClicked()
        {
            gameController.RequestStartButtonClicked();
        }

        public void CancelButtonClicked()
        {
            gameController.RequestEndeButtonClicked();
        }

        /// <summary>
        /// The controller returns null when there is no hint to give, and then nothing is shown.
        /// Otherwise a speech bubble is anchored at the tip button with a time limit of 5.
        /// </summary>
        public void TippsLabelClicked()
        {
            string text = gameController.RequestHintAfterClickOnHintLabel();
            
            if (text != null)
            {
                FmNguiSpeechBubble.Show(MainGui.MainPanel, tippButton.gameObject.transform, text, null, 5, true);
            }
        }

        /// <summary>
        /// Every keyboard change redraws all three words, with the current input as their common
        /// beginning.
        /// </summary>
        private void InputTextChanged(string input)
        {
            UpdateSolutionView(input, false);
        }

        /// <summary>
        /// Both id and input are ignored, and each press asks the controller for the next tip.
        /// </summary>
        private void AdditionalButtonPressed(int id, string input)
        {
            gameController.RequestNextTip();
        }

        public void SetGameState(EsGameState state)
        {
            // Checked before the switch on purpose. Grundstellung paints the label red, so a later
            // capture would store red as the default color.
            if (HintLabelDefaultColor == Color.clear)
            {
                HintLabelDefaultColor = MainGui.LabelHintWhatToTo.color;
            }

            switch (state)
            {
                // Grundstellung is the idle start screen. It shows the start button and the solved
                // count, hides the solving window, the check marks and the no-tip marker, and
                // turns the hint label red.
                case EsGameState.Grundstellung:
                    MainGui.HintWhatToDo = LocWortanfang.Translated.HintClickStart;
                    MainGui.TextOnStartButton = LocCommon.Translated.ButtonStart;
                    tippButton.SetForeColor(MainGui.TippButtonStandardColor);

                    FmGameObject.SetActive(MainGui.StartButton, true);
                    FmGameObject.SetActive(MainGui.LabelSolvedTasks, true);

                    FmGameObject.SetActive(MainGui.SolvingWindow, false);
                    FmGameObject.SetActive(MainGui.CheckMark1, false);
                    FmGameObject.SetActive(MainGui.CheckMark2, false);
                    FmGameObject.SetActive(MainGui.CheckMark3, false);

                    FmGameObject.SetActive(MainGui.NoNewTip, false);
                    MainGui.LabelHintWhatToTo.color = Color.red;
                    break;

                // Solving shows the solving window and renames the start button to "check". It
                // restores the hint color and the tip button color.
                case EsGameState.Solving:

                    MainGui.LabelHintWhatToTo.color = HintLabelDefaultColor;
                    MainGui.TextOnStartButton = LocWortanfang.Translated.Check;

                    tippButton.SetForeColor(MainGui.TippButtonStandardColor);

                    FmGameObject.SetActive(MainGui.StartButton, true);

                    FmGameObject.SetActive(MainGui.SolvingWindow, true);
                    FmGameObject.SetActive(MainGui.CheckMark1, false);
                    FmGameObject.SetActive(MainGui.CheckMark2, false);
                    FmGameObject.SetActive(MainGui.CheckMark3, false);

                    FmGameObject.SetActive(MainGui.NoNewTip, false);
                    break;

                // SolvingNoTipp is the same as Solving, except that the tip button is drawn in the
                // inactive hint color.
                case EsGameState.SolvingNoTipp:

                    MainGui.LabelHintWhatToTo.color = HintLabelDefaultColor;
                    MainGui.TextOnStartButton = LocWortanfang.Translated.Check;

                    tippButton.SetForeColor(MainGui.InactiveTipButtonHintColor);

                    FmDebug.LogMethod(true, "Status = SolvingNoTipp");

                    FmGameObject.SetActive(MainGui.StartButton, true);

                    FmGameObject.SetActive(MainGui.SolvingWindow, true);
                    FmGameObject.SetActive(MainGui.CheckMark1, false);
                    FmGameObject.SetActive(MainGui.CheckMark2, false);
                    FmGameObject.SetActive(MainGui.CheckMark3, false);
                    FmGameObject.SetActive(MainGui.NoNewTip, false);
                    break;

                // ErgebnisAnzeigen hides the input window, shows all three check marks and turns
                // the button into "continue". The NoNewTip marker is not reset in this state.
                case EsGameState.ErgebnisAnzeigen:
                    MainGui.HintWhatToDo = LocWortanfang.Translated.ContinueHint;
                    MainGui.TextOnStartButton = LocCommon.Translated.ButtonContinue;

                    MainGui.LabelHintWhatToTo.color = HintLabelDefaultColor;

                    tippButton.SetForeColor(MainGui.TippButtonStandardColor);

                    FmGameObject.SetActive(MainGui.StartButton, true);

                    FmGameObject.SetActive(MainGui.SolvingWindow, false);
                    FmGameObject.SetActive(MainGui.CheckMark1, true);
                    FmGameObject.SetActive(MainGui.CheckMark2, true);
                    FmGameObject.SetActive(MainGui.CheckMark3, true);
                    break;

                // Finishing touches no texts or colors. It only closes the short result window and
                // hides the solving window.
                case EsGameState.Finishing:

                    FmNguiShortResult.Close();
                    MainGui.SolvingWindow.SetActive(false);
                    break;
            }

            currentGameState = state;
        }

        public void SetInfoText(string text)
        {
            // Null or empty text is ignored, and the label keeps its previous text.
            if (!string.IsNullOrEmpty(text))
            {
                MainGui.LabelHintWhatToTo.text = text;
            }
        }

        public string GetTheTaskTextFile()
        {
            return taskTextFile.text;
        }

        public void ShowTask(string word1, string word2, string word3, List<char> keyboardKeys)
        {
            // Clears the previous input and loads this task's letters before the new words are
            // stored and drawn with an empty prefix.
            keyboard.ClearInput();
            keyboard.SetChars(keyboardKeys);

            SavedWord1 = word1;
            SavedWord2 = word2;
            SavedWord3 = word3;

            UpdateSolutionView(string.Empty, false);
        }

        public void SetTipText(string solution)
        {
            // Writes the tip into the input label, so GetEnteredText returns it. The words are
            // then redrawn with the tip as their beginning.
            MainGui.InsertedSolution = solution;
            UpdateSolutionView(solution, false);

            // Turning the objects off and then on triggers their OnEnable handlers again, even if
            // they were already active, so an animation started by enabling plays once more.
            FmGameObject.SetActive(false, MainGui.TipAnimation1, MainGui.TipAnimation2, MainGui.TipAnimation3);
            FmGameObject.SetActive(true, MainGui.TipAnimation1, MainGui.TipAnimation2, MainGui.TipAnimation3);
        }

        /// <summary>
        /// Shows the solution with the success background, and the prefix and word joined without
        /// the gap.
        /// </summary>
        public void ShowFinishedSolution(string solution)
        {
            MainGui.InsertedSolution = solution;
            UpdateSolutionView(solution, true);
        }

        public void ShowTipHint(string text)
        {
            // The bubble is anchored at the counter of available tips, with a time limit of 15.
            FmNguiSpeechBubble.Show(MainGui.MainPanel, MainGui.labelNumAvailableTips.gameObject.transform, text, null, 15, true);
        }

        public void AnimateNewTip()
        {
            MainGui.TippCoin.Animate();
        }

        public void UpdateNumTipsAnimated(int numAvailableTips)
        {
            MainGui.NumAvailableTipsAnimated = numAvailableTips;
        }
        
        public void AnimateBlockedTipps()
        {
            // SetGameState deactivates this object in the first three states, so each later
            // activation here triggers its OnEnable again.
            FmGameObject.SetActive(MainGui.NoNewTip, true);
        }

        public void UpdateNumTips(int numAvailableTips)
        {
            MainGui.NumAvailableTips = numAvailableTips;
        }

        public void UpdateNumSolvedTasks(int numSolvedTasks)
        {
            MainGui.NumSolvedTasks = numSolvedTasks;
        }

        public string GetEnteredText()
        {
            // Reads the label text, which holds either the typed input or the last text set by
            // SetTipText or ShowFinishedSolution.
            return MainGui.InsertedSolution;
        }

        public void BackToMainMenu()
        {
            Application.LoadLevel("Main");
        }

        public void SetAutoLevelChange(bool isAutoAdjustable)
        {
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

        public void SetGameLevels(FmGameLevel gameLevels)
        {
        }

        public void LevelChanged(FmLevelParameter level)
        {
        }

        public void SetLevelChangeVisualisationFlag(bool visualizeLevelChanges)
        {
        }

        #endregion

        #region IFmGameView Implementierungen

        public void ShowHighscore(FmHighscoreViewController controller, Callback callback)
        {
            FmNguiHighscore.ShowHighscore(controller, callback);
        }

        public void ShowResults(int points, FmAutoMaskCollection itemCollection)
        {
            // The game controller is passed along with the points and items, so the short result
            // window can call back into it.
            FmNguiShortResult.Show(points, itemCollection, gameController); 
        }

        public void ShowTextFeedback(EFmFeedbackType feedbackType, string format, params object[] msgParams)
        {
            FmNguiFeedbackMessage.Show(feedbackType, string.Format(format, msgParams), -160);
        }

        public void HideTextFeedback()
        {
            FmNguiFeedbackMessage.Close();
        }

        public void ShowInfoMessage(string text)
        {
            // The single-argument overload uses the translated "task" title.
            FmNguiInfoBox.ShowInfoBox(LocCommonGame.Translated.TheTask, text);
        }

        public void ShowInfoMessage(string title, string text)
        {
            FmNguiInfoBox.ShowInfoBox(title, text);
        }

        public void HideInfoMessage()
        {
            FmNguiInfoBox.CloseAll();
        }
        #endregion

        #region IFmLanguageChangedListener Members

        public void LanguageChanged(FmLanguage language)
        {
            // Applying the stored state again reassigns the localized texts that SetGameState
            // sets.
            SetGameState(currentGameState);
        }

        #endregion

        #region private methods

        /// <summary>
        /// Paints all three word backgrounds, standard or success, and then builds each label from
        /// the same entered prefix.
        /// </summary>
        private void UpdateSolutionView(string enteredSolution, bool showResult)
        {
            Color color = MainGui.StandardBackgroundColor;
            if (showResult)
            {
                color = MainGui.SuccessBackgroundColor;
            }
            MainGui.Word1BackColor = color;
            MainGui.Word2BackColor = color;
            MainGui.Word3BackColor = color;

            MainGui.Word1 = GetWordToShow(enteredSolution, SavedWord1, showResult);
            MainGui.Word2 = GetWordToShow(enteredSolution, SavedWord2, showResult);
            MainGui.Word3 = GetWordToShow(enteredSolution, SavedWord3, showResult);
        }

        /// <summary>
        /// Fügt der Buchtstabe im vorderen Teil des Wortes in den Text ein
        /// </summary>
        /// <param name="solution">Bisher eingetragene Lösung</param>
        /// <param name="word">Das vervollständigte Wort</param>
        /// <param name="showResult">Soll das Ergebnis mit erfolgreicher Farbumrandung angezeigt werden</param>
        private string GetWordToShow(string solution, string word, bool showResult)
        {
            // With a typed prefix, the word is lowercased so it reads as the continuation. For
            // example, solution "Sch" and word "Ule" give "ule".
            if (!string.IsNullOrEmpty(solution)) { word = word.ToLower(); }

            // Both branches put the prefix under the color tag "[115599]". While solving, a space
            // and a white "[ffffff]" tag come before the word: "Sch" + "Ule" gives "[115599]Sch
            // [ffffff]ule". For the result, "[115599]Schule" is produced. With an empty prefix,
            // the word keeps its case, giving "[115599] [ffffff]Ule".
            if (showResult)
            {
                return string.Format("[115599]{0}{1}", solution, word);
            }
            else
            {
                return string.Format("[115599]{0} [ffffff]{1}", solution, word);
            }
        }

        #endregion
    }
}
