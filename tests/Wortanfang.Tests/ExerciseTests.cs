using System;
using System.IO;
using System.Linq;
using LorroMex.UnityPlayer;
using Xunit;

namespace Wortanfang.Tests
{
	/// <summary>
	/// The exercise scene's jobs, played through the player: LogicConnector with the real
	/// WortanfangGameController, as a user does.
	/// </summary>
	public class ExerciseTests : TestSetup
	{
		/// <summary>
		/// The solutions of the shipped task file, in the order they come, as the keys show them.
		/// </summary>
		static readonly string[] Solutions = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Aufgaben.txt"))
			.Select(line => line.Split(';')[0].Replace("ß", "ss").ToUpper()).ToArray();

		readonly Player player = new Player();

		string Do(params string[] commands)
		{
			string screen = null;
			foreach (string command in commands)
				screen = this.player.Execute(command);
			return screen;
		}

		/// <summary>
		/// Opens the exercise, closes the task description and starts the first task.
		/// </summary>
		string StartFirstTask(params string[] settings)
		{
			this.Do(string.Empty);
			if (settings.Length > 0)
				this.Do(new[] { "press ButtonSettings" }.Concat(settings).Concat(new[] { "press OK" }).ToArray());
			return this.Do("press ButtonStart", "press OK", "press StartButton");
		}

		string Type(string word)
		{
			return this.Do(word.Select(c => "press " + c).ToArray());
		}

		string Solve(int task)
		{
			this.Type(Solutions[task]);
			return this.Do("press StartButton");
		}

		[Fact]
		public void FirstEntryShowsTheTaskDescriptionOncePerUser()
		{
			string screen = this.Do(string.Empty, "press ButtonStart");
			Assert.Contains("Welches Wort oder welcher Wortteil passt vor alle 3", screen);
			Assert.Contains("[StartButton] Start", screen);

			screen = this.Do("press CancelButton", "press ButtonStart");
			Assert.DoesNotContain("Welches Wort", screen);
		}

		[Fact]
		public void StartShowsThreeWordsAndAKeyboardWithTheSolutionsLetters()
		{
			string screen = this.StartFirstTask();

			Assert.Contains("LabelWord1:  Aufgabe", screen);
			Assert.Contains("LabelWord2:  Boot", screen);
			Assert.Contains("LabelWord3:  Tür", screen);
			foreach (char letter in "HAUS")
				Assert.Contains("[" + letter + "] " + letter, screen);
			Assert.Contains("LabelHintWhatToTo: Gib das Wort ein", screen);
			Assert.Contains("[StartButton] Prüfen", screen);
		}

		[Fact]
		public void TypedLettersStandInFrontOfEachWordAndBackspaceRemovesOne()
		{
			this.StartFirstTask();

			Assert.Contains("LabelWord2: HA boot", this.Type("HA"));
			Assert.Contains("LabelWord2: H boot", this.Do("press Backspace"));
		}

		[Fact]
		public void ARightAnswerIsShownJoinedCountedAndEarnsATip()
		{
			this.StartFirstTask();
			string screen = this.Solve(0);

			Assert.Contains("♪ ok", screen);
			Assert.Contains("(CheckMark1)", screen);
			Assert.Contains("LabelWord2: Hausboot", screen);
			Assert.Contains("[StartButton] Weiter", screen);

			// The earned tip and the count are shown a second later, with the coin.
			screen = this.Do("wait 1");
			Assert.Contains("♪ Cash", screen);
			Assert.Contains("LabelSolvedTasks: 1", screen);
			Assert.Contains("[TippsLabel] 6", screen);
		}

		[Fact]
		public void AWrongAnswerBuzzesAndAnEmptyOneAsksForInput()
		{
			this.StartFirstTask();

			Assert.Contains("Du hast noch nichts eingegeben", this.Do("press StartButton"));

			this.Do("press OK");
			this.Type("SA");
			string screen = this.Do("press StartButton");
			Assert.Contains("♪ ErrorBuzz", screen);
			Assert.Contains("[StartButton] Prüfen", screen);
			Assert.Contains("LabelSolvedTasks: 0", screen);
		}

		[Fact]
		public void AtTheTipLimitASolveEarnsNoTipAndHintsOnce()
		{
			this.StartFirstTask("set Tipp-Limit 0.1");

			string screen = this.Solve(0);
			Assert.Contains("(NoNewTip)", screen);
			Assert.Contains("Limit von 5 Tipps", this.Do("wait 2"));
			Assert.Contains("[TippsLabel] 5", screen);

			this.Do("wait 20", "press StartButton");
			this.Solve(1);
			Assert.DoesNotContain("Limit von", this.Do("wait 2"));
		}

		[Fact]
		public void ATipFillsInTheNextLettersAndCostsATip()
		{
			this.StartFirstTask();
			this.Type("H");

			string screen = this.Do("press Tipp");
			Assert.Contains("♪ Tipp", screen);
			Assert.Contains("LabelInsertedSolution: Ha", screen);
			Assert.Contains("[TippsLabel] 4", screen);
			Assert.Contains("Ein Tipp verrät", screen);

			screen = this.Do("press OK", "press Tipp");
			Assert.Contains("LabelInsertedSolution: Hau", screen);
			Assert.DoesNotContain("Ein Tipp verrät", screen);
		}

		[Fact]
		public void WithNoTipLeftTheRefillWaitsThirtyThenFifteenThenTenSeconds()
		{
			this.StartFirstTask("set Tipp-Limit 0");

			foreach (int seconds in new[] { 30, 15, 10 })
			{
				Assert.Contains("in " + (seconds - 1) + " Sekunden", this.Do("press Tipp"));
				Assert.Contains("[TippsLabel] 0", this.Do("press OK", "wait " + (seconds - 2)));
				Assert.Contains("[TippsLabel] 1", this.Do("wait 2"));
				Assert.Contains("♪ Tipp", this.Do("press Tipp"));
				this.Do("press OK");
			}
		}

		[Fact]
		public void StreaksWithoutTipsArePraisedAtFiveTenFifteenTwentyAndTwentyFive()
		{
			this.StartFirstTask();

			for (int task = 0; task < 25; task++)
			{
				string feedback = this.Solve(task).Split('\n').FirstOrDefault(line => line.Contains("Feedback"));
				int solved = task + 1;
				string expected = solved == 5 || solved == 10 ? "Feedback (Ok): " + solved + " Aufgaben in Folge"
					: solved == 15 ? "Feedback (Better): 15 Aufgaben in Folge"
					: solved == 20 || solved == 25 ? "Feedback (Bonus): " + solved + " Aufgaben in Folge" : null;
				if (expected == null)
					Assert.Null(feedback);
				else
					Assert.Contains(expected, feedback);
				this.Do("press StartButton");
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TheStatisticComesOnTheTenthSolveOnlyWhenSwitchedOn(bool showStatistic)
		{
			this.StartFirstTask(showStatistic ? new[] { "press Erfolgsmeldungen anzeigen" }
				: new[] { "press Erfolgsmeldungen anzeigen", "press Statistik anzeigen" });

			for (int task = 0; task < 9; task++)
			{
				Assert.DoesNotContain("Feedback", this.Solve(task));
				this.Do("press StartButton");
			}

			string screen = this.Solve(9);
			if (showStatistic)
				Assert.Contains("Feedback (Bonus): 10 Aufgaben gelöst, davon 10 ohne Tipp (100 %)", screen);
			else
				Assert.DoesNotContain("Feedback", screen);
		}

		[Fact]
		public void TheTipsLabelExplainsTheTipButtonOnlyWhileSolving()
		{
			this.Do(string.Empty, "press ButtonStart", "press OK");
			Assert.DoesNotContain("SpeechBubble", this.Do("press TippsLabel"));

			this.Do("press StartButton");
			Assert.Contains("SpeechBubble] Drücke auf der Tastatur auf Tipp", this.Do("press TippsLabel"));
			Assert.DoesNotContain("SpeechBubble", this.Do("wait 5"));
		}

		[Fact]
		public void CancelSavesAndEnteringAgainResumesWithTheNextTask()
		{
			this.StartFirstTask();
			this.Solve(0);

			Assert.Contains("=== Main ===", this.Do("press CancelButton"));

			string screen = this.Do("press ButtonStart");
			Assert.Contains("LabelWord3:  Weg", screen);
			Assert.Contains("LabelSolvedTasks: 1", screen);
			Assert.Contains("[TippsLabel] 6", screen);
		}

		[Fact]
		public void PauseHoldsTheRefillTimer()
		{
			this.StartFirstTask("set Tipp-Limit 0");

			Assert.Contains("[TippsLabel] 0", this.Do("pause", "wait 40", "resume"));
			Assert.Contains("[TippsLabel] 1", this.Do("wait 30"));
		}
	}
}
