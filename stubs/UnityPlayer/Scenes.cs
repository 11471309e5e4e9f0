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
			Button(root, "Header", "Wortanfang", menu.HeaderClicked);
			Button(root, "Logo", "LorroMex", menu.LogoPressed);
			menu.anwenderauswahl = Label(root, "UserSelection", string.Empty).gameObject.AddComponent<FmNguiAnwenderauswahl>();
			Button(root, "ButtonStart", "Start", menu.RunGameButtonPressed);
			Button(root, "ButtonSettings", "Einstellungen", menu.SettingsButtonPressed);
			Button(root, "ButtonHelp", "Hilfe", menu.HelpButtonPressed);
		}

		static void BuildUebung()
		{
			GameObject root = new GameObject("Uebung");
			LogicConnector connector = root.AddComponent<LogicConnector>();
			connector.taskTextFile = Resources.Load<TextAsset>("Aufgaben");
			MainGuiElements gui = connector.MainGui = new MainGuiElements();
			gui.SuccessBackgroundColor = Color.green;
			gui.InactiveTipButtonHintColor = Color.gray;

			GameObject panel = gui.MainPanel = Child(root, "MainPanel");
			gui.LabelHintWhatToTo = Label(panel, "LabelHintWhatToTo", string.Empty);
			gui.LabelSolvedTasks = Label(panel, "LabelSolvedTasks", "0");
			UIButton tips = Button(panel, "TippsLabel", "0", connector.TippsLabelClicked);
			gui.labelNumAvailableTips = tips.gameObject.AddComponent<FmNguiValueAnimator>();

			gui.SpriteWord1 = Word(panel, 1, out gui.LabelWord1, out gui.CheckMark1, out gui.TipAnimation1);
			gui.SpriteWord2 = Word(panel, 2, out gui.LabelWord2, out gui.CheckMark2, out gui.TipAnimation2);
			gui.SpriteWord3 = Word(panel, 3, out gui.LabelWord3, out gui.CheckMark3, out gui.TipAnimation3);

			gui.SolvingWindow = Child(panel, "SolvingWindow");
			gui.LabelInsertedSolution = Label(gui.SolvingWindow, "LabelInsertedSolution", string.Empty);

			gui.StartButton = Button(panel, "StartButton", string.Empty, connector.StartButtonClicked);
			gui.LabelStartButtonText = gui.StartButton.GetComponent<UILabel>();
			Button(panel, "CancelButton", "Zurück", connector.CancelButtonClicked);

			// The coin flies off and fades out; the no-new-tip sign fades in.
			GameObject coin = Child(panel, "TippCoin");
			coin.AddComponent<UI2DSprite>();
			coin.AddComponent<TweenPosition>().to = new Vector3(0, 100, 0);
			coin.AddComponent<TweenAlpha>().to = 0;
			gui.TippCoin = coin.AddComponent<Coin>();
			coin.SetActive(false);

			gui.NoNewTip = Child(panel, "NoNewTip");
			gui.NoNewTip.AddComponent<UI2DSprite>();
			gui.NoNewTip.AddComponent<TweenAlpha>().from = 0;
			gui.NoNewTip.AddComponent<NoNewTipp>();
			gui.NoNewTip.SetActive(false);
		}

		static UISprite Word(GameObject panel, int number, out UILabel label, out UI2DSprite checkMark, out GameObject tipAnimation)
		{
			UISprite sprite = Child(panel, "SpriteWord" + number).AddComponent<UISprite>();
			sprite.color = Color.white;
			label = Label(sprite.gameObject, "LabelWord" + number, string.Empty);
			tipAnimation = Child(sprite.gameObject, "TipAnimation" + number);

			checkMark = Child(sprite.gameObject, "CheckMark" + number).AddComponent<UI2DSprite>();
			checkMark.gameObject.AddComponent<TweenScale>().from = Vector3.zero;
			checkMark.gameObject.AddComponent<CheckMark>().AnimationDelay = 0.2f * number;
			checkMark.gameObject.SetActive(false);
			return sprite;
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}

		static UILabel Label(GameObject parent, string name, string text)
		{
			UILabel label = Child(parent, name).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		static UIButton Button(GameObject parent, string name, string text, Action onClick)
		{
			UIButton button = Label(parent, name, text).gameObject.AddComponent<UIButton>();
			button.onClick = onClick;
			return button;
		}
	}
}
