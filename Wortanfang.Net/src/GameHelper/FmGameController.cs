using LorroMex.GameHelper.Config;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;

namespace LorroMex.GameHelper
{
	/// <summary>
	/// Kinds of feedback, from none to the best.
	/// </summary>
	public enum EFmFeedbackType
	{
		None,
		Ok,
		Good,
		Better,
		Bonus
	}

	/// <summary>
	/// What a game controller asks of its view.
	/// </summary>
	public interface IFmGameView
	{
		void ShowInfoMessage(string text);
		void HideInfoMessage();
		void ShowTextFeedback(EFmFeedbackType feedbackType, string format, params object[] msgParams);
		void HideTextFeedback();
		void BackToMainMenu();
	}

	/// <summary>
	/// A view that shows a window built from an auto-mask collection.
	/// </summary>
	public interface IFmShowAutoMaskWindow
	{
		void ShowAutoMaskWindow(bool fullscreen, string title, FmAutoMaskCollection itemCollection, Callback callback);
	}

	/// <summary>
	/// Base of a game's controller: holds the game definition, the view and the current user's
	/// settings, and holds the timers while the application is paused during a game.
	/// </summary>
	public abstract class FmGameController
	{
		readonly CsGameDefinition gameDefinition;
		readonly IFmGameView gameView;
		readonly FmGameConfig config;
		bool isGameRunning;

		protected FmGameController(CsGameDefinition gameDefinition, IFmGameView gameView)
		{
			this.gameDefinition = gameDefinition;
			this.gameView = gameView;
			this.config = FmGameConfig.Load(gameDefinition.GameConfigType, FmGlobalUsers.CurrentUserId);
		}

		public IFmGameView GameView
		{
			get { return this.gameView; }
		}

		public FmGameConfig Config
		{
			get { return this.config; }
		}

		protected void ShowInfoMessage(string text)
		{
			this.gameView.ShowInfoMessage(text);
		}

		protected void HideInfoMessage()
		{
			this.gameView.HideInfoMessage();
		}

		protected void HideTextFeedback()
		{
			this.gameView.HideTextFeedback();
		}

		protected void GameStarted()
		{
			this.isGameRunning = true;
		}

		protected void GameStopped()
		{
			this.isGameRunning = false;
		}

		/// <summary>
		/// The application goes to the background: the timers stand still while a game runs.
		/// </summary>
		public void RequestApplicationPause()
		{
			if (this.isGameRunning)
				FmGlobalStopwatchCollection.Pause();
		}

		public void RequestApplicationResume()
		{
			FmGlobalStopwatchCollection.Resume();
		}

		#region Game specific
		public abstract bool IsGoodResultForFirstRun(CsPlayDataBase result, int variationId);
		public abstract FmAutoMaskCollection CreateResultAutoMask(FmGameResults results, EFmTrainingsMode mode);
		public abstract FmLevelParameterCollection GetLevelCollection();
		protected abstract void InitGameLevel(CsPlayDataBase result, int successPercent, bool userChanged);
		protected abstract void OnGameReset();
		protected abstract void OnLevelChanged(FmLevelParameter levelInfo);
		protected abstract void OnUserChanged(string userId);
		public abstract void RequestEndeButtonClicked();
		public abstract void RequestHelp();
		public abstract void RequestStartButtonClicked();
		public abstract void Setup();
		#endregion
	}
}
