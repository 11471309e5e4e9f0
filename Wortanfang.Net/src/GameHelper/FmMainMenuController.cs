using System;
using LorroMex.GameHelper.Data;
using LorroMex.Helper;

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
		/// <summary>
		/// Shows a help text at the control for timeLimit seconds, then calls destroyCallback.
		/// </summary>
		void ShowTooltip(EFmMainMenuControls control, string msg, Callback destroyCallback, int timeLimit);
		bool ControlExists(EFmMainMenuControls control);
		void CloseTooltip();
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
		/// <summary>
		/// Set when the help texts are closed: no further one is shown.
		/// </summary>
		bool tooltipsClosed;

		/// <summary>
		/// On the first start of the app, the help texts of the menu's controls follow the app's initialisation.
		/// </summary>
		protected FmMainMenuController(IFmMainMenuView view)
		{
			this.view = view;
			this.InitializeApp();
			if (!CsApplicationData.Data.TooltipsShown)
			{
				this.ShowNextTooltip(EFmMainMenuControls.NotSet);
				CsApplicationData.Data.TooltipsShown = true;
				FmApplicationDataIO.Save(CsApplicationData.Data, FmAppPath.Data);
			}
		}

		public FmGameVariation CurrentVariation
		{
			get { return this.currentVariation; }
		}

		public abstract void InitializeApp();
		public abstract FmGameConfigWindowController GetGameConfigWindowController();

		/// <summary>
		/// Shows the help text of the first control after the previous one that the view has; the end
		/// of its bubble shows the next.
		/// </summary>
		void ShowNextTooltip(EFmMainMenuControls previous)
		{
			for (EFmMainMenuControls control = previous + 1; !this.tooltipsClosed && Enum.IsDefined(typeof(EFmMainMenuControls), control); control++)
			{
				if (this.view.ControlExists(control))
				{
					EFmMainMenuControls shown = control;
					this.view.ShowTooltip(control, GetTooltipText(control), delegate { this.ShowNextTooltip(shown); }, 5);
					return;
				}
			}
		}

		static string GetTooltipText(EFmMainMenuControls control)
		{
			switch (control)
			{
				case EFmMainMenuControls.Help:
					return LocCommon.Translated.TooltipHelp;
				case EFmMainMenuControls.Highscore:
					return LocCommon.Translated.TooltipHighscore;
				case EFmMainMenuControls.Settings:
					return LocCommon.Translated.TooltipSettings;
				case EFmMainMenuControls.VariationSelection:
					return LocCommon.Translated.TooltipVariationSelection;
				default:
					return LocCommon.Translated.TooltipUserSelection;
			}
		}

		/// <summary>
		/// Closes the help text shown and ends the walk through them.
		/// </summary>
		void CloseTooltip()
		{
			this.tooltipsClosed = true;
			this.view.CloseTooltip();
		}

		public void RequestStartGame()
		{
			this.CloseTooltip();
			this.view.StartGame();
		}

		public void RequestConfigView()
		{
			this.CloseTooltip();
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
			this.CloseTooltip();
			this.view.CloseMainMenuView();
		}
	}
}
