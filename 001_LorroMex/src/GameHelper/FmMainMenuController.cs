namespace LorroMex.GameHelper
{
	/// <summary>
	/// The controls of a main menu that help texts can point at.
	/// </summary>
	public enum EFmMainMenuControls
	{
		NotSet,
		Help,
		Highscore,
		Settings,
		VariationSelection,
		UserSelection
	}

	/// <summary>
	/// What the main menu controller asks of its view.
	/// </summary>
	public interface IFmMainMenuView : IFmShowAutoMaskWindow
	{
		void StartGame();
		void CloseMainMenuView();
		void ShowHighscore(FmHighscoreViewController highscoreController);
	}

	/// <summary>
	/// Provides the highscores to their view; this game keeps none.
	/// </summary>
	public class FmHighscoreViewController { }

	/// <summary>
	/// A variation of a game.
	/// </summary>
	public class FmGameVariation { }

	/// <summary>
	/// The main menu's flow: app start, starting the game, settings, highscores, leaving.
	/// </summary>
	public abstract class FmMainMenuController
	{
		readonly IFmMainMenuView view;
		FmGameVariation currentVariation;

		protected FmMainMenuController(IFmMainMenuView view)
		{
			this.view = view;
			this.InitializeApp();
		}

		public FmGameVariation CurrentVariation
		{
			get { return this.currentVariation; }
		}

		public abstract void InitializeApp();
		public abstract FmGameConfigWindowController GetGameConfigWindowController();

		public void RequestStartGame()
		{
			this.view.StartGame();
		}

		public void RequestConfigView()
		{
			this.GetGameConfigWindowController().ShowConfigWindow(this.view, FmAppController.GameDefinition);
		}

		/// <summary>
		/// Shows the highscores, if the game has any.
		/// </summary>
		public void RequestHighScoreView()
		{
			if (FmAppController.GameDefinition.ShowHighScore)
				this.view.ShowHighscore(new FmHighscoreViewController());
		}

		public void RequestVariationChanged(FmGameVariation variation)
		{
			this.currentVariation = variation;
		}

		public void RequestCanceling()
		{
			this.view.CloseMainMenuView();
		}
	}
}
