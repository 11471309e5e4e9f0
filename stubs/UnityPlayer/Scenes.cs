// Stand-in for the Unity player (the engine can't be had here): builds the game's two scenes as
// their scene files would, with every inspector field that the scripts read set.
using System;
using LorroMex.PlatformHelper;
using UnityEngine;

namespace LorroMex.UnityPlayer
{
	/// <summary>
	/// The scenes "Main" and "Uebung".
	/// </summary>
	public static class Scenes
	{
		public static void Build(string name)
		{
			if (name == "Main")
				BuildMain();
			else if (name == "Uebung")
				BuildUebung();
			else
				throw new ArgumentException("Keine Szene '" + name + "'");
		}

		static void BuildMain()
		{
			GameObject root = new GameObject("MainMenu");
			AppMainMenu menu = root.AddComponent<AppMainMenu>();
			FmGameObject.CreateButton(root, "Header", "Wortanfang", menu.HeaderClicked);
			FmGameObject.CreateButton(root, "Logo", "LorroMex", menu.LogoPressed);
			menu.anwenderauswahl = FmGameObject.CreateLabel(root, "UserSelection", string.Empty).gameObject.AddComponent<FmNguiAnwenderauswahl>();
			FmGameObject.CreateButton(root, "ButtonStart", "Start", menu.RunGameButtonPressed);
			FmGameObject.CreateButton(root, "ButtonSettings", "Einstellungen", menu.SettingsButtonPressed);
			FmGameObject.CreateButton(root, "ButtonHelp", "Hilfe", menu.HelpButtonPressed);
		}

		static void BuildUebung()
		{
			GameObject root = new GameObject("Uebung");
			LogicConnector connector = root.AddComponent<LogicConnector>();
			connector.taskTextFile = Resources.Load<TextAsset>("Aufgaben");
			MainGuiElements gui = connector.MainGui = new MainGuiElements();
			gui.SuccessBackgroundColor = Color.green;
			gui.InactiveTipButtonHintColor = Color.gray;

			GameObject panel = gui.MainPanel = FmGameObject.Create(root, "MainPanel");
			gui.LabelHintWhatToTo = FmGameObject.CreateLabel(panel, "LabelHintWhatToTo", string.Empty);
			gui.LabelSolvedTasks = FmGameObject.CreateLabel(panel, "LabelSolvedTasks", "0");
			UIButton tips = FmGameObject.CreateButton(panel, "TippsLabel", "0", connector.TippsLabelClicked);
			gui.labelNumAvailableTips = tips.gameObject.AddComponent<FmNguiValueAnimator>();

			gui.SpriteWord1 = Word(panel, 1, out gui.LabelWord1, out gui.CheckMark1, out gui.TipAnimation1);
			gui.SpriteWord2 = Word(panel, 2, out gui.LabelWord2, out gui.CheckMark2, out gui.TipAnimation2);
			gui.SpriteWord3 = Word(panel, 3, out gui.LabelWord3, out gui.CheckMark3, out gui.TipAnimation3);

			gui.SolvingWindow = FmGameObject.Create(panel, "SolvingWindow");
			gui.LabelInsertedSolution = FmGameObject.CreateLabel(gui.SolvingWindow, "LabelInsertedSolution", string.Empty);

			gui.StartButton = FmGameObject.CreateButton(panel, "StartButton", string.Empty, connector.StartButtonClicked);
			gui.LabelStartButtonText = gui.StartButton.GetComponent<UILabel>();
			FmGameObject.CreateButton(panel, "CancelButton", "Zurück", connector.CancelButtonClicked);

			// The coin flies off and fades out; the no-new-tip sign fades in.
			GameObject coin = FmGameObject.Create(panel, "TippCoin");
			coin.AddComponent<UI2DSprite>();
			coin.AddComponent<TweenPosition>().to = new Vector3(0, 100, 0);
			coin.AddComponent<TweenAlpha>().to = 0;
			gui.TippCoin = coin.AddComponent<Coin>();
			coin.SetActive(false);

			gui.NoNewTip = FmGameObject.Create(panel, "NoNewTip");
			gui.NoNewTip.AddComponent<UI2DSprite>();
			gui.NoNewTip.AddComponent<TweenAlpha>().from = 0;
			gui.NoNewTip.AddComponent<NoNewTipp>();
			gui.NoNewTip.SetActive(false);
		}

		static UISprite Word(GameObject panel, int number, out UILabel label, out UI2DSprite checkMark, out GameObject tipAnimation)
		{
			UISprite sprite = FmGameObject.Create(panel, "SpriteWord" + number).AddComponent<UISprite>();
			sprite.color = Color.white;
			label = FmGameObject.CreateLabel(sprite.gameObject, "LabelWord" + number, string.Empty);
			tipAnimation = FmGameObject.Create(sprite.gameObject, "TipAnimation" + number);

			checkMark = FmGameObject.Create(sprite.gameObject, "CheckMark" + number).AddComponent<UI2DSprite>();
			checkMark.gameObject.AddComponent<TweenScale>().from = Vector3.zero;
			checkMark.gameObject.AddComponent<CheckMark>().AnimationDelay = 0.2f * number;
			checkMark.gameObject.SetActive(false);
			return sprite;
		}
	}
}
