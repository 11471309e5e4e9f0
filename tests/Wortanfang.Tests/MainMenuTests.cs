/*
 * Plays the main menu through the player and checks its screen and what it prints, such as OpenURL
 * lines. It also reads back the settings saved for the default user Spieler. Each command is one
 * frame of 0.125 s, and the header taps depend on this: four presses in a row fall within a short
 * time, while a one-second wait between them is too long. The help-text walk depends on the saved
 * application data, and the test writes fresh data so that the next Player is a first start again.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using LorroMex;
using LorroMex.GameHelper;
using LorroMex.GameHelper.Data;
using LorroMex.UnityPlayer;
using Xunit;

namespace Wortanfang.Tests
{
	/// <summary>
	/// The main menu, played through the player as a user does.
	/// </summary>
	public class MainMenuTests : PlayerTestSetup
	{
		[Fact]
		public void AppStartShowsTheMenuWithTheCurrentUser()
		{
			// An empty command only lets one frame pass and returns the menu's screen with the
			// current user's name.
			string screen = this.player.Execute(string.Empty);

			Assert.Contains("UserSelection: Spieler", screen);
			Assert.Contains("[ButtonStart] Start", screen);
			Assert.DoesNotContain("ButtonHighscore", screen);
		}

		[Fact]
		public void StartLoadsTheExercise()
		{
			// Nothing is printed before the screen here, so the output begins with the level's
			// title line.
			Assert.StartsWith("=== Uebung ===", this.Play(string.Empty, "press ButtonStart"));
		}

		[Fact]
		public void SettingsOkSavesForTheUserAndTheExerciseFollows()
		{
			string window = this.Play(string.Empty, "press ButtonSettings");
			// All three switches start on and the tip limit at 20.
			Assert.Contains("[Buchstabenfehler ignorieren] an", window);
			Assert.Contains("[Erfolgsmeldungen anzeigen] an", window);
			Assert.Contains("[Statistik anzeigen] an", window);
			Assert.Contains("Tipp-Limit: 20 Tipps", window);

			Assert.Contains("[Buchstabenfehler ignorieren] aus", this.Play("press Buchstabenfehler ignorieren"));
			// The slider at 0.25 gives a limit of 12.
			Assert.Contains("Tipp-Limit: 12 Tipps", this.Play("set Tipp-Limit 0.25"));
			window = this.Play("press OK", "press ButtonSettings");
			Assert.Contains("[Buchstabenfehler ignorieren] aus", window);
			Assert.Contains("Tipp-Limit: 12 Tipps", window);
			// OK saves the settings under the current user's name, so they load back by that name.
			GameConfig saved = (GameConfig)FmGameConfig.Load(typeof(GameConfig), "Spieler");
			Assert.Equal(12, saved.MaxNumTipps);
			Assert.False(saved.IgnoreLiteralErrors);

			// Limit 0 holds the stored tips to 0 on the next entry; the OK there closes the task
			// description.
			string exercise = this.Play("set Tipp-Limit 0", "press OK", "press ButtonStart", "press OK");
			Assert.StartsWith("=== Uebung ===", exercise);
			Assert.Contains("[TippsLabel] 0", exercise);
		}

		[Fact]
		public void SettingsCancelDropsTheChange()
		{
			// Cancel closes the window without keeping the switched setting, so reopening shows it
			// on again.
			string window = this.Play(string.Empty, "press ButtonSettings", "press Statistik anzeigen", "press Cancel", "press ButtonSettings");

			Assert.Contains("[Statistik anzeigen] an", window);
			Assert.DoesNotContain("[Statistik anzeigen] aus", window);
		}

		[Fact]
		public void HelpOpensTheShippedPageAndLogoTheBrandSite()
		{
			// The help page is a file URL ending in Resources/Hilfe.html, and that file must
			// exist.
			Match help = Regex.Match(this.Play(string.Empty, "press ButtonHelp"), @"OpenURL: (file://\S*/Resources/Hilfe\.html)");

			Assert.True(help.Success);
			Assert.True(File.Exists(new Uri(help.Groups[1].Value).LocalPath));
			// The logo prints only its OpenURL line before the screen.
			Assert.StartsWith("OpenURL: http://www.brand.example" + Environment.NewLine, this.Play("press Logo"));
		}

		[Fact]
		public void FourQuickHeaderTapsOpenTheLog()
		{
			// Three quick taps open nothing; the fourth opens the log window with the log's text.
			Assert.DoesNotContain("[Close]", this.Play(string.Empty, "press Header", "press Header", "press Header"));
			Assert.Matches("Log: .*gestartet", this.Play("press Header"));
		}

		[Fact]
		public void SlowHeaderTapsDoNotOpenTheLog()
		{
			// With a second between taps, the quick taps never add up to four.
			string screen = this.Play(string.Empty, "press Header", "wait 1", "press Header", "wait 1", "press Header", "wait 1", "press Header");

			Assert.DoesNotContain("[Close]", screen);
			Assert.DoesNotContain("Log:", screen);
		}

		[Fact]
		public void FirstStartWalksTheHelpTextsAndStartEndsTheWalk()
		{
			// On first start the bubbles change every 5 seconds, one at a time, and end after the
			// third.
			Assert.Contains("SpeechBubble: Hier öffnest du die Hilfe", this.Play(string.Empty));
			Assert.Contains("SpeechBubble: Hier änderst du die Einstellungen", this.Play("wait 5"));
			string menu = this.Play("wait 5");
			Assert.Contains("SpeechBubble: Hier siehst du, wer gerade spielt.", menu);
			Assert.Single(Regex.Matches(menu, "SpeechBubble"));
			Assert.DoesNotContain("SpeechBubble", this.Play("wait 5"));

			// A second Player on the same saved data is not a first start, so no walk follows.
			Player nextStart = new Player();
			Assert.DoesNotContain("SpeechBubble", nextStart.Execute(string.Empty));

			// Opening the settings or starting the exercise during the walk ends it: no bubble follows.
			foreach (string closing in new[] { "press ButtonSettings", "press ButtonStart" })
			{
				// Fresh application data, once saved, makes the next Player a first start again.
				CsApplicationData.Data = new CsApplicationData();
				FmApplicationDataIO.Save(CsApplicationData.Data, FmAppPath.Data);
				Player freshStart = new Player();
				Assert.Contains("SpeechBubble", freshStart.Execute(string.Empty));
				freshStart.Execute(closing);
				Assert.DoesNotContain("SpeechBubble", freshStart.Execute("wait 1"));
			}
		}

		[Fact]
		public void EscClosesTheMenuAndEndsThePlayer()
		{
			this.Play(string.Empty);
			Assert.False(UnityEngine.Engine.IsQuitting);

			// Esc in the menu quits the application, which shows as the engine quitting.
			this.Play("esc");
			Assert.True(UnityEngine.Engine.IsQuitting);
		}
	}
}
