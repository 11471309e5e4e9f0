/*
 * Drives the exercise scene through the player's typed commands and checks the printed screen:
 * sounds show as "♪" lines, widgets appear by name, and the tip count is on TippsLabel. The
 * helpers build on one another. StartFirstTask gets from the menu into a running first task, Type
 * presses one keyboard button per letter, and Solve types a task's solution from the shipped file
 * and checks it. Tests that solve therefore rely on a fresh user being given the tasks in file
 * order. Time passes only in frames of 0.125 s: each command is one frame, and "wait N" adds N /
 * 0.125 − 1 more, so "wait 1" is 7 + 1 = 8 frames.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Wortanfang.Tests
{
	/// <summary>
	/// The exercise scene, played through the player: LogicConnector with the real
	/// WortanfangGameController, as a user does.
	/// </summary>
	public class ExerciseTests : PlayerTestSetup
	{
		/// <summary>
		/// The solutions of the shipped task file, in the order they come, as the keys show them.
		/// </summary>
		static readonly string[] Solutions = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Aufgaben.txt"))
			.Select(line => line.Split(';')[0].Replace("ß", "ss").ToUpper()).ToArray();

		/// <summary>
		/// Opens the exercise, closes the task description and starts the first task.
		/// </summary>
		string StartFirstTask(params string[] settings)
		{
			// An empty command presses nothing and only lets one frame pass, so the menu has its
			// first frame before any press.
			this.Play(string.Empty);
			// Settings are changed inside the settings window and kept with its OK; the given
			// commands, such as "set Tipp-Limit 0", go in between unchanged.
			if (settings.Length > 0)
				this.Play(new[] { "press ButtonSettings" }.Concat(settings).Concat(new[] { "press OK" }).ToArray());
			// OK closes the task description that a user sees on first entry (see the first test);
			// StartButton then opens the first task.
			return this.Play("press ButtonStart", "press OK", "press StartButton");
		}

		string Type(string word)
		{
			// Keys are found by name without regard to case, and Solutions hold the solutions in
			// upper case with ß as SS, so "Fuß" is typed as F, U, S, S.
			return this.Play(word.Select(c => "press " + c).ToArray());
		}

		string Solve(int task)
		{
			// The index counts lines of the shipped task file, so task 0 is "Haus" for a fresh
			// user.
			this.Type(Solutions[task]);
			// While a task is open StartButton reads Prüfen, so this press checks the typed word.
			return this.Play("press StartButton");
		}

		[Fact]
		public void FirstEntryShowsTheTaskDescriptionOncePerUser()
		{
			string screen = this.Play(string.Empty, "press ButtonStart");
			Assert.Contains("Welches Wort oder welcher Wortteil passt vor alle 3", screen);
			Assert.Contains("[StartButton] Start", screen);

			// The description is shown once per user: after CancelButton has gone back to the
			// menu, a second entry must not show it again.
			screen = this.Play("press CancelButton", "press ButtonStart");
			Assert.DoesNotContain("Welches Wort", screen);
		}

		[Fact]
		public void StartShowsThreeWordsAndAKeyboardWithTheSolutionsLetters()
		{
			string screen = this.StartFirstTask();

			// Before anything is typed, the label text begins with the space where typed letters
			// will stand, hence the two spaces after the colon on screen.
			Assert.Contains("LabelWord1:  Aufgabe", screen);
			Assert.Contains("LabelWord2:  Boot", screen);
			Assert.Contains("LabelWord3:  Tür", screen);
			// Each key is a button named by its letter with that letter as its text, and every
			// letter of the solution "Haus" must be among them.
			foreach (char letter in "HAUS")
				Assert.Contains("[" + letter + "] " + letter, screen);
			Assert.Contains("LabelHintWhatToTo: Gib das Wort ein", screen);
			Assert.Contains("[StartButton] Prüfen", screen);
		}

		[Fact]
		public void TypedLettersStandInFrontOfEachWordAndBackspaceRemovesOne()
		{
			this.StartFirstTask();

			// Typed letters stand before the clue, separated by a space, and the clue turns lower
			// case: "HA" gives "HA boot", and Backspace drops the last letter.
			Assert.Contains("LabelWord2: HA boot", this.Type("HA"));
			Assert.Contains("LabelWord2: H boot", this.Play("press Backspace"));
		}

		[Fact]
		public void ARightAnswerIsShownJoinedCountedAndEarnsATip()
		{
			this.StartFirstTask();
			string screen = this.Solve(0);

			// The ok sound, the check mark and the joined word all come in the frame of the check,
			// and StartButton turns into Weiter for the next task.
			Assert.Contains("♪ ok", screen);
			Assert.Contains("(CheckMark1)", screen);
			Assert.Contains("LabelWord2: Hausboot", screen);
			Assert.Contains("[StartButton] Weiter", screen);

			// The earned tip and the count are shown a second later, with the coin.
			screen = this.Play("wait 1");
			Assert.Contains("♪ Cash", screen);
			Assert.Contains("LabelSolvedTasks: 1", screen);
			Assert.Contains("[TippsLabel] 6", screen);
		}

		[Fact]
		public void AWrongAnswerBuzzesAndAnEmptyOneAsksForInput()
		{
			this.StartFirstTask();

			// A check with nothing typed gives a message instead of a buzz, and OK closes it
			// before the typing.
			Assert.Contains("Du hast noch nichts eingegeben", this.Play("press StartButton"));

			this.Play("press OK");
			this.Type("SA");
			// "SA" is wrong for "Haus", so the check buzzes, the task stays open with Prüfen, and
			// nothing is counted.
			string screen = this.Play("press StartButton");
			Assert.Contains("♪ ErrorBuzz", screen);
			Assert.Contains("[StartButton] Prüfen", screen);
			Assert.Contains("LabelSolvedTasks: 0", screen);
		}

		[Fact]
		public void AtTheTipLimitASolveEarnsNoTipAndHintsOnce()
		{
			// The slider at 0.1 gives a limit of 5, the number of tips a new user already holds,
			// so the first solve earns none.
			this.StartFirstTask("set Tipp-Limit 0.1");

			string screen = this.Solve(0);
			Assert.Contains("(NoNewTip)", screen);
			// The limit hint comes within two seconds of the check, while the solve's own screen
			// already shows the tips staying at 5.
			Assert.Contains("Limit von 5 Tipps", this.Play("wait 2"));
			Assert.Contains("[TippsLabel] 5", screen);

			// After Weiter the second task is solved at the same limit, and the hint, which is
			// given once, does not come again.
			this.Play("wait 20", "press StartButton");
			this.Solve(1);
			Assert.DoesNotContain("Limit von", this.Play("wait 2"));
		}

		[Fact]
		public void ATipFillsInTheNextLettersAndCostsATip()
		{
			this.StartFirstTask();
			this.Type("H");

			// With H already typed right, the tip shows one letter more, "Ha", and costs one of
			// the 5 tips; the first tip also brings an explanation.
			string screen = this.Play("press Tipp");
			Assert.Contains("♪ Tipp", screen);
			Assert.Contains("LabelInsertedSolution: Ha", screen);
			Assert.Contains("[TippsLabel] 4", screen);
			Assert.Contains("Ein Tipp verrät", screen);

			// After OK the next tip adds "u", and the explanation is not shown again.
			screen = this.Play("press OK", "press Tipp");
			Assert.Contains("LabelInsertedSolution: Hau", screen);
			Assert.DoesNotContain("Ein Tipp verrät", screen);
		}

		[Fact]
		public void WithNoTipLeftTheRefillWaitsThirtyThenFifteenThenTenSeconds()
		{
			// Limit 0 leaves no tips, so every Tipp press shows how long it will be until a tip is
			// given.
			this.StartFirstTask("set Tipp-Limit 0");

			// Within one task the wait shrinks with each tip used: 30, then 15, then 10 seconds.
			foreach (int seconds in new[] { 30, 15, 10 })
			{
				Assert.Contains("in " + (seconds - 1) + " Sekunden", this.Play("press Tipp"));
				// Seconds − 2 after the message the count is still 0, and two more seconds bring
				// it to 1, which pins down when the timer tip arrives; pressing Tipp then uses it.
				Assert.Contains("[TippsLabel] 0", this.Play("press OK", "wait " + (seconds - 2)));
				Assert.Contains("[TippsLabel] 1", this.Play("wait 2"));
				Assert.Contains("♪ Tipp", this.Play("press Tipp"));
				this.Play("press OK");
			}
		}

		[Fact]
		public void StreaksWithoutTipsArePraisedAtFiveTenFifteenTwentyAndTwentyFive()
		{
			this.StartFirstTask();

			for (int task = 0; task < 25; task++)
			{
				// Only the first screen line holding "Feedback" is compared, and solves without
				// praise must have no such line.
				string feedback = this.Solve(task).Split('\n').FirstOrDefault(line => line.Contains("Feedback"));
				int solved = task + 1;
				// Praise grows with the streak: Ok at 5 and 10, Better at 15, Bonus at 20 and 25.
				// The loop needs at least 25 lines in the task file.
				string expected = solved == 5 || solved == 10 ? "Feedback (Ok): " + solved + " Aufgaben in Folge"
					: solved == 15 ? "Feedback (Better): 15 Aufgaben in Folge"
					: solved == 20 || solved == 25 ? "Feedback (Bonus): " + solved + " Aufgaben in Folge" : null;
				if (expected == null)
					Assert.Null(feedback);
				else
					Assert.Contains(expected, feedback);
				// Weiter moves on to the next task.
				this.Play("press StartButton");
			}
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void TheStatisticComesOnTheTenthSolveOnlyWhenSwitchedOn(bool showStatistic)
		{
			// Success messages are on by default, so the first press turns them off and no streak
			// praise comes at 5; for false the statistic is turned off as well.
			this.StartFirstTask(showStatistic ? new[] { "press Erfolgsmeldungen anzeigen" }
				: new[] { "press Erfolgsmeldungen anzeigen", "press Statistik anzeigen" });

			for (int task = 0; task < 9; task++)
			{
				Assert.DoesNotContain("Feedback", this.Solve(task));
				this.Play("press StartButton");
			}

			// When the statistic is on, the tenth solve brings it: 10 solved, all 10 without a
			// tip, which is 100 %.
			string screen = this.Solve(9);
			if (showStatistic)
				Assert.Contains("Feedback (Bonus): 10 Aufgaben gelöst, davon 10 ohne Tipp (100 %)", screen);
			else
				Assert.DoesNotContain("Feedback", screen);
		}

		[Fact]
		public void TheTipsLabelExplainsTheTipButtonOnlyWhileSolving()
		{
			// Before StartButton no task is open, and pressing the tip count shows no bubble.
			this.Play(string.Empty, "press ButtonStart", "press OK");
			Assert.DoesNotContain("SpeechBubble", this.Play("press TippsLabel"));

			this.Play("press StartButton");
			// While solving, the same press opens a SpeechBubble with the explanation, and it is
			// gone within 5 seconds.
			Assert.Contains("SpeechBubble] Drücke auf der Tastatur auf Tipp", this.Play("press TippsLabel"));
			Assert.DoesNotContain("SpeechBubble", this.Play("wait 5"));
		}

		[Fact]
		public void CancelSavesAndEnteringAgainResumesWithTheNextTask()
		{
			this.StartFirstTask();
			this.Solve(0);

			// Cancel goes back to the main menu, and the user's progress is saved on the way.
			Assert.Contains("=== Main ===", this.Play("press CancelButton"));

			// Entering again skips the description and opens the next task at once, the file's
			// second line with the clue Weg, keeping the count of 1 and the 6 tips.
			string screen = this.Play("press ButtonStart");
			Assert.Contains("LabelWord3:  Weg", screen);
			Assert.Contains("LabelSolvedTasks: 1", screen);
			Assert.Contains("[TippsLabel] 6", screen);
		}

		[Fact]
		public void CancelDuringTheRefillWaitLeavesNoTimerOfTheOldGameRunning()
		{
			// At limit 0 the refill timer runs from the task's start, without any Tipp press.
			this.StartFirstTask("set Tipp-Limit 0");

			// Forty seconds in the menu would be long enough for a timer left from the first game
			// to give a tip. The count must still be 0 after 29 seconds of the new task and reach
			// 1 just past 30.
			this.Play("wait 10", "press CancelButton", "wait 40", "press ButtonStart", "press StartButton");
			Assert.Contains("[TippsLabel] 0", this.Play("wait 29"));
			Assert.Contains("[TippsLabel] 1", this.Play("wait 2"));
		}

		[Fact]
		public void PauseHoldsTheRefillTimer()
		{
			this.StartFirstTask("set Tipp-Limit 0");

			// Forty paused seconds are more than the 30-second wait, yet no tip comes; thirty more
			// seconds after resuming bring it.
			Assert.Contains("[TippsLabel] 0", this.Play("pause", "wait 40", "resume"));
			Assert.Contains("[TippsLabel] 1", this.Play("wait 30"));
		}
	}
}
