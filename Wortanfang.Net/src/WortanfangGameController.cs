/*
 * Runs one word-puzzle task at a time. Setup builds the TaskManager from the view's task text and
 * creates the tip timer. The start button then either starts a task or checks the entered text,
 * and a correct answer finishes the task and saves the user's progress. When no tip is available
 * while solving, the timer is started and the state becomes SolvingNoTipp until the timer
 * re-enables tips. The GameState setter mirrors every change into the view, so the state checks
 * here also decide what the view shows.
 */
using LorroMex.GameHelper;
using LorroMex.GameHelper.Config;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;
using LorroMex.Sound;
using System;

namespace LorroMex
{
	public class WortanfangGameController : FmGameController
	{
		SingleTask                 currentTask;
		TaskManager                taskManager;
		/// <summary>
		/// Created in Setup with a 30-second interval; HandleNoTipAvailable overwrites Interval
		/// with the task manager's value each time it starts the timer.
		/// </summary>
		FmTimer                    TimerNextHintAvailable;
		private EsGameState gameState;

		public new IWortanfangView MyGameView
		{
			get { return (IWortanfangView)GameView; }
		}

		/// <summary>
		/// Assigning always notifies the view, even when the value is unchanged.
		/// </summary>
		public EsGameState GameState
		{
			get { return gameState; }
			set
			{
				gameState = value;
				MyGameView.SetGameState(value);
			}
		}

		public new GameConfig MyConfig
		{
			get { return Config as GameConfig; }
		}

		public WortanfangGameController(CsGameDefinition gameDef, IFmGameView gameView)
			: base(gameDef, gameView)
		{
		}

		void StartGame()
		{
			HideInfoMessage();
			HideTextFeedback();
			StartSingleTask();
		}

		private void StartSingleTask()
		{
			// The state must be Solving before HandleNoTipAvailable below, which does nothing in
			// any other state.
			GameState = EsGameState.Solving;
			currentTask = taskManager.CreateNextTask();
			MyGameView.ShowTask(currentTask.Word1, currentTask.Word2, currentTask.Word3, currentTask.GetCharactersForKeyboard(GameConfig.NumKeyboardChars));
			MyGameView.SetInfoText(LocWortanfang.Translated.SolvingHint);
			UpdateUserStateOnGui(false);
			HandleNoTipAvailable();
			GameStarted();
		}

		/// <summary>
		/// Gives a tip if one is available and shows the usage hint once per user. Afterwards
		/// HandleNoTipAvailable may start the wait timer if that tip used up the last one. Without
		/// a tip, the message reports the timer's remaining seconds.
		/// </summary>
		private void HandleTipRequest(string enteredText)
		{
			bool tipAvailable = false;

			if (taskManager.IsTipAvailable)
			{
				ShowNextTip(enteredText);
				tipAvailable = true;

				if(!taskManager.UserState.TipUsageHintShown)
				{
					MyGameView.ShowInfoMessage(LocWortanfang.Translated.Hint, LocWortanfang.Translated.FirstTipUseHint);
					taskManager.UserState.TipUsageHintShown = true;
				}
			}

			HandleNoTipAvailable();

			if (tipAvailable == false)
			{
				MyGameView.ShowInfoMessage(LocWortanfang.Translated.Hint, string.Format(LocWortanfang.Translated.NoTipAvailable, TimerNextHintAvailable.RemainingTime.Seconds));
			}
		}

		private void ShowNextTip(string enteredText)
		{
			// Requesting a tip while the box already holds the solution (compared
			// case-insensitively) submits it as an answer instead of spending a tip.
			if(enteredText.ToLower() == currentTask.Solution.ToLower())
			{
				CheckInput(enteredText, MyConfig.IgnoreLiteralErrors);
				return;
			}

			string tipText = taskManager.GetNextTip(enteredText);
			MyGameView.SetTipText(tipText);
			FmAudioPlayer.Play(EFmAudioChannel.Channel5, WortanfangSounds.Tip, 0.2f);
			UpdateUserStateOnGui(true);
		}

		private void HandleNoTipAvailable()
		{
			if (taskManager.IsTipAvailable)
				return;

			// Nach spielende soll es nicht mehr möglich sein einen neuen tipp zu bekommen
			if (gameState != EsGameState.Solving)
				return;

			// The timer's expiry reaches HandleTipActivatedByTimer through
			// RequestActivateTheTipButton, which returns the state to Solving.
			TimerNextHintAvailable.Interval = new TimeSpan(0, 0, taskManager.GetNextTipTimerInterval());
			TimerNextHintAvailable.Start();
			GameState = EsGameState.SolvingNoTipp;
		}

		private void HandleTipActivatedByTimer()
		{
			// Ignores a timer tick that arrives after the task ended or was reset, when the state
			// is no longer SolvingNoTipp.
			if (GameState != EsGameState.SolvingNoTipp)
				return;

			taskManager.TipActivated();
			GameState = EsGameState.Solving;
			UpdateUserStateOnGui(false);
		}

		private void StopTimer()
		{
			// The timer is null only before Setup has created it.
			if (TimerNextHintAvailable == null)
				return;

			TimerNextHintAvailable.Stop();
		}

		private void CheckInput(string input, bool ignoreLiteralErrors)
		{
			// Empty input only shows a hint; it does not play the error sound.
			if(String.IsNullOrEmpty(input))
			{
				MyGameView.ShowInfoMessage(LocWortanfang.Translated.Hint, LocWortanfang.Translated.EmptyInput);
				return;
			}

			if (currentTask.IsUserInputCorrect(input, ignoreLiteralErrors))
			{
				// TaskSolved reports whether solving this task earned a new tip.
				var tipReceived = taskManager.TaskSolved();
				ShowSuccess(tipReceived);
				GameFinished();
			}
			else
				ShowError();
		}

		private void ShowSuccess(bool tipReceived)
		{
			FmAudioPlayer.Play(WortanfangSounds.CorrectInput, 1f);

			if(tipReceived)
			{
				// Die single task musste hingerisssen werden, deswegen war das delay hier wichtig
				FmDelayedCallbackRunner.Run(1, () =>
				                               {
					                               FmAudioPlayer.Play(EFmAudioChannel.Channel5, WortanfangSounds.TipEarned, 0.2f);

					                               MyGameView.AnimateNewTip();
					                               UpdateUserStateOnGui(true); // BUG #37750; Der Tipp gildt ab da wo er bekommen wird und nicht für die neue Aufgabe!
				                               });
			}
			else
			{
				UpdateUserStateOnGui(true);
			}

			// A task solved without tips that earned no tip plays the blocked-tip animation. The
			// hint naming MaxNumTipps is shown once per user, and its flag is set at once,
			// although the hint itself appears only after the delay.
			if (taskManager.IsTaskSolvedWithoutTips && tipReceived == false)
			{
				MyGameView.AnimateBlockedTipps();

				if (taskManager.UserState.MaxTipBorderHintShown == false)
				{
					FmDelayedCallbackRunner.Run(2, () =>
					                               {
						                               MyGameView.ShowTipHint(String.Format(LocWortanfang.Translated.MaxTipBorderHint, MyConfig.MaxNumTipps));
					                               });
					taskManager.UserState.MaxTipBorderHintShown = true;
				}
			}
		}

		private void ShowError()
		{
		    FmAudioPlayer.Play(WortanfangSounds.WrongInput, 1f);
		}

		private void GameFinished()
		{
			// Stopping the timer keeps a pending tip activation from firing after the task.
			// ErgebnisAnzeigen lets the start button begin the next task and makes tip requests
			// ignored.
			GameStopped();
			StopTimer();
			GameState      = EsGameState.ErgebnisAnzeigen;

			MyGameView.ShowFinishedSolution(currentTask.Solution);

			taskManager.SaveUserTaskState(FmGlobalUsers.CurrentUserId);

			ShowPerformance();
		}

		private void ShowPerformance()
		{
			// Milestone messages at 5, 10, 15, 20 and 25 consecutive tip-free solutions take
			// precedence. Each one returns, so the statistic below is skipped for that task.
			if(MyConfig.ShowSuccess)
			{
				// Hier ein Feedback nach 5er Blöcken geben wenn man hintereinander optimal Aufgaben löst:
				if(taskManager.UserState.ConsecutivelySolvedTasksWithoutTips == 5)
				{
					MyGameView.ShowTextFeedback(EFmFeedbackType.Ok, LocWortanfang.Translated.SolutionsWithoutTips5);
					return;
				}

				if(taskManager.UserState.ConsecutivelySolvedTasksWithoutTips == 10)
				{
					MyGameView.ShowTextFeedback(EFmFeedbackType.Ok, LocWortanfang.Translated.SolutionsWithoutTips10);
					return;
				}

				if(taskManager.UserState.ConsecutivelySolvedTasksWithoutTips == 15)
				{
					MyGameView.ShowTextFeedback(EFmFeedbackType.Better, LocWortanfang.Translated.SolutionsWithoutTips15);
					return;
				}

				if(taskManager.UserState.ConsecutivelySolvedTasksWithoutTips == 20)
				{
					MyGameView.ShowTextFeedback(EFmFeedbackType.Bonus, LocWortanfang.Translated.SolutionsWithoutTips20);
					return;
				}

				if(taskManager.UserState.ConsecutivelySolvedTasksWithoutTips == 25)
				{
					MyGameView.ShowTextFeedback(EFmFeedbackType.Bonus, LocWortanfang.Translated.SolutionsWithoutTips25);
					return;
				}
			}

			// Every tenth solved task shows the statistic, rated by the tip-free percentage: 95
			// gives Bonus, 85 Good, 75 Ok, and exactly 70 gives None.
			if(MyConfig.ShowStatistic && (taskManager.UserState.NumSolvedTasks % 10 == 0))
			{
				EFmFeedbackType type = EFmFeedbackType.None;

				if(taskManager.UserState.PercentSolvedWithoutTips > 90)
					type = EFmFeedbackType.Bonus;
				else if(taskManager.UserState.PercentSolvedWithoutTips > 80)
					type = EFmFeedbackType.Good;
				else if(taskManager.UserState.PercentSolvedWithoutTips > 70)
					type = EFmFeedbackType.Ok;

				MyGameView.ShowTextFeedback(type, LocWortanfang.Translated.SolvedTasks, taskManager.UserState.NumSolvedTasks,
				                                     taskManager.UserState.NumSolvedTasksWithoutTips,
				                                     taskManager.UserState.PercentSolvedWithoutTips);

				return;
			}
		}

		private void GameAborted()
		{
			GameStopped();
			FmGlobalStopwatchCollection.Clear();
			FmAudioPlayer.StopAllChannel();
			// User state updaten wegen der timer
			taskManager.UserState.Save(FmGlobalUsers.CurrentUserId);

			// Und zurück zum Hauptmenü
			MyGameView.BackToMainMenu();
		}

		/// <summary>
		/// Refreshes the tip and solved counters from the task manager. Callers pass true after a
		/// player action changed the counts, and false for plain refreshes at start and setup.
		/// </summary>
		private void UpdateUserStateOnGui(bool animated)
		{
			if(animated)
				MyGameView.UpdateNumTipsAnimated(taskManager.NumAvailableTips);
			else
				MyGameView.UpdateNumTips(taskManager.NumAvailableTips);
			MyGameView.UpdateNumSolvedTasks(taskManager.UserState.NumSolvedTasks);
		}

		public void RequestNextTip()
		{
			// Outside the two solving states a tip request is ignored, for example while the
			// result is shown.
			if(GameState == EsGameState.Solving || GameState == EsGameState.SolvingNoTipp)
				HandleTipRequest(MyGameView.GetEnteredText());
		}

		public void RequestActivateTheTipButton()
		{
			HandleTipActivatedByTimer();
		}

		/// <summary>
		/// Returns null in every state except Solving, including SolvingNoTipp.
		/// </summary>
		public string RequestHintAfterClickOnHintLabel()
		{
			if (gameState == EsGameState.Solving)
				return LocWortanfang.Translated.TippButtonHint;

			return null;
		}

		public override bool IsGoodResultForFirstRun(CsPlayDataBase result, int variationId)
		{
			return false;
		}


		public override FmAutoMaskCollection CreateResultAutoMask(FmGameResults results, EFmTrainingsMode mode)
		{
			return null;
		}

		public override FmLevelParameterCollection GetLevelCollection()
		{
			return null;
		}
		protected override void InitGameLevel(CsPlayDataBase result, int successPercent, bool userChanged)
		{
		}

		/// <summary>
		/// A reset returns to the idle state, from which the start button starts a task.
		/// </summary>
		protected override void OnGameReset()
		{
			GameState = EsGameState.Grundstellung;
		}

		protected override void OnLevelChanged(FmLevelParameter levelInfo)
		{
		}

		protected override void OnUserChanged(string userId)
		{
		}

		public override void RequestEndeButtonClicked()
		{
			GameAborted();
		}

		public override void RequestHelp()
		{
		}

		public override void RequestStartButtonClicked()
		{
			// The one button starts a new task in the idle or result state and submits the entered
			// text while solving. In Help and Finishing it does nothing.
			if (GameState == EsGameState.Grundstellung || GameState == EsGameState.ErgebnisAnzeigen)
				StartGame();
			else if (GameState == EsGameState.Solving || GameState == EsGameState.SolvingNoTipp)
				CheckInput(MyGameView.GetEnteredText(), MyConfig.IgnoreLiteralErrors);
		}

		public override void Setup()
		{
			// Hach, wegen UserHighscore das zwischenspeichern sicherstellen
			FmApplicationDataIO.Save(CsApplicationData.Data, FmAppPath.Data);

			GameState = EsGameState.Grundstellung;

			// Order matters: taskManager and the timer must exist before UpdateUserStateOnGui and
			// StartGame below, which both use them.
			taskManager = new TaskManager(MyConfig);
			taskManager.SetRawTasksText(MyGameView.GetTheTaskTextFile());
			taskManager.PrepareTasksForUser(FmGlobalUsers.CurrentUserId);

			TimerNextHintAvailable = new FmTimer(TimeSpan.FromSeconds(30), () => RequestActivateTheTipButton());

			UpdateUserStateOnGui(false);

			// Hach weil wir nachher im view nicht wissen ob schon gestartet wurde oder nicht, start starten wenn schon mal was gespeichert wurde
			if (taskManager.UserState.NumSolvedTasks != 0)
				StartGame();

			// The task description is shown once per user; the flag lives in the user state that
			// GameAborted saves.
			if (!taskManager.UserState.TaskDescriptionShown)
			{
				ShowInfoMessage("Welches Wort oder welcher Wortteil passt vor alle 3 angezeigten Wörter?");
				taskManager.UserState.TaskDescriptionShown = true;
			}
		}
	}
}
