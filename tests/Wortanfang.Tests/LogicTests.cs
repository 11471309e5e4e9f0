/*
 * Tests TaskManager, SingleTask and UserState directly, with no scene. Manager builds a manager in
 * the order the game needs: a config with a tip limit (20 unless one is given), then the raw task
 * text, then the user's state and history. The tests then take tasks with CreateNextTask and use
 * tips or solve them. Solve calls the non-public TaskSolved by reflection, so renaming that method
 * or giving it parameters breaks these tests at run time, not at build. A user with no saved state
 * starts with 5 tips, the base from which most counts here are traced.
 */
using System.IO;
using System.Reflection;
using LorroMex;
using LorroMex.Helper;
using Xunit;

namespace Wortanfang.Tests
{
	/// <summary>
	/// The game's rules without the engine: reading tasks, task history, tips, solving, waits,
	/// answer checks and the saved user state.
	/// </summary>
	public class LogicTests : TestSetup
	{
		/// <summary>
		/// Each line is solution;clue;clue;clue, giving the tasks Haus, Ball and Eis in file order.
		/// </summary>
		const string ThreeTasks = "Haus;tür;boot;frauen\nBall;spiel;fuß;hand\nEis;berg;creme;zeit";

		[Fact]
		public void TaskTextKeepsOnlyValidLinesSortsCluesAndStoresSzAsSs()
		{
			// Lines may end in \r, \r\n or \n alike. The empty line and "nur Text", which has no
			// semicolon, are dropped without a log entry, while "Kurz;a;b", one clue short, is
			// dropped and logged.
			TaskManager manager = Manager("Haus;tür;boot;frauen\rFuß;ball;abdruck;weg\r\n\nnur Text\r\nKurz;a;b\n", "anna");

			SingleTask first = manager.CreateNextTask();
			SingleTask second = manager.CreateNextTask();

			// The clues come out longest first (frauen, boot, tür; abdruck, ball, weg), and ß in a
			// solution is stored as ss.
			Assert.Equal(new[] { "Haus", "frauen", "boot", "tür" }, new[] { first.Solution, first.Word1, first.Word2, first.Word3 });
			Assert.Equal(new[] { "Fuss", "abdruck", "ball", "weg" }, new[] { second.Solution, second.Word1, second.Word2, second.Word3 });
			// With only two valid tasks, the third call starts over at the first.
			Assert.Equal("Haus", manager.CreateNextTask().Solution);
			string log = File.ReadAllText(FmLogging.LogFileName);
			Assert.Contains("Kurz;a;b", log);
			Assert.DoesNotContain("nur Text", log);
		}

		[Fact]
		public void TaskHistoryIsKeptPerUser()
		{
			TaskManager anna = Manager(ThreeTasks, "anna");
			Assert.Equal("Haus", anna.CreateNextTask().Solution);
			// Only saved history carries over: a new manager for anna goes on with Ball, while ben
			// starts at Haus.
			anna.SaveUserTaskState("anna");

			Assert.Equal("Ball", Manager(ThreeTasks, "anna").CreateNextTask().Solution);
			Assert.Equal("Haus", Manager(ThreeTasks, "ben").CreateNextTask().Solution);
		}

		[Fact]
		public void AllTasksUsedStartsOverWithTheFirst()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");

			Assert.Equal("Haus", manager.CreateNextTask().Solution);
			Assert.Equal("Ball", manager.CreateNextTask().Solution);
			Assert.Equal("Eis", manager.CreateNextTask().Solution);
			// After the last task the list starts over instead of running out.
			Assert.Equal("Haus", manager.CreateNextTask().Solution);
		}

		[Fact]
		public void EachTipShowsOneMoreLetterAndCostsOneTip()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			manager.CreateNextTask();

			// Each tip is the solution's opening letters, one more than the last tip: H, Ha, Hau.
			// Three tips take the count from 5 down to 2.
			Assert.Equal("H", manager.GetNextTip(string.Empty));
			Assert.Equal("Ha", manager.GetNextTip(string.Empty));
			Assert.Equal("Hau", manager.GetNextTip(string.Empty));
			Assert.Equal(2, manager.UserState.AvailableTipps);
		}

		[Theory]
		[InlineData("", "H")]
		[InlineData("HAx", "Hau")]
		[InlineData("hau", "Haus")]
		public void TipCountsLettersAlreadyTypedRight(string entered, string expectedTip)
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			manager.CreateNextTask();

			// The tip is one letter past the prefix already typed right, compared without regard
			// to case: "HAx" has two letters right and gets "Hau", and "hau" gets the whole
			// "Haus".
			Assert.Equal(expectedTip, manager.GetNextTip(entered));
		}

		[Fact]
		public void StoredTipsAreClampedToTheLimit()
		{
			// The stored count of 5 is held to the limit of 3.
			TaskManager manager = Manager(ThreeTasks, "anna", 3);

			Assert.Equal(3, manager.NumAvailableTips);
		}

		[Fact]
		public void TimerTipGivesOneTipThatTheNextTipUses()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			// With no tips, TipActivated grants one timer tip, and the next GetNextTip uses it up.
			manager.UserState.AvailableTipps = 0;
			manager.CreateNextTask();
			Assert.False(manager.IsTipAvailable);

			manager.TipActivated();
			Assert.True(manager.IsTipAvailable);
			Assert.Equal(1, manager.NumAvailableTips);

			Assert.Equal("H", manager.GetNextTip(string.Empty));
			Assert.False(manager.TaskState.TimerTipAvailable);
			Assert.Equal(0, manager.NumAvailableTips);
		}

		[Theory]
		[InlineData(2, true, 3)]
		[InlineData(3, false, 3)]
		public void SolvingWithoutTipEarnsATipBelowTheLimitAndCounts(int tipsBefore, bool earned, int tipsAfter)
		{
			TaskManager manager = Manager(ThreeTasks, "anna", 3);
			// At limit 3, a user holding 2 tips earns the third and one holding 3 earns none; the
			// solved counts and the streak (4 to 5) rise either way.
			manager.UserState.AvailableTipps = tipsBefore;
			manager.UserState.ConsecutivelySolvedTasksWithoutTips = 4;
			manager.CreateNextTask();

			Assert.Equal(earned, Solve(manager));
			Assert.Equal(tipsAfter, manager.UserState.AvailableTipps);
			Assert.Equal(1, manager.UserState.NumSolvedTasks);
			Assert.Equal(1, manager.UserState.NumSolvedTasksWithoutTips);
			Assert.Equal(5, manager.UserState.ConsecutivelySolvedTasksWithoutTips);
		}

		[Fact]
		public void SolvingAfterATipEarnsNothingAndEndsTheStreak()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			manager.UserState.ConsecutivelySolvedTasksWithoutTips = 4;
			manager.CreateNextTask();
			// A tip on the task costs one of the 5, and the solve then earns nothing, counts as
			// solved with a tip and resets the streak to 0.
			manager.GetNextTip(string.Empty);

			Assert.False(Solve(manager));
			Assert.Equal(4, manager.UserState.AvailableTipps);
			Assert.Equal(1, manager.UserState.NumSolvedTasks);
			Assert.Equal(0, manager.UserState.NumSolvedTasksWithoutTips);
			Assert.Equal(0, manager.UserState.ConsecutivelySolvedTasksWithoutTips);
		}

		[Fact]
		public void NoTipsBeforeAnyTaskReportsZero()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			// NumAvailableTips must work before any task has been created.
			manager.UserState.AvailableTipps = 0;

			Assert.Equal(0, manager.NumAvailableTips);
		}

		[Fact]
		public void WaitsBeforeTipsAre30Then15Then10AndRestartWithANewTask()
		{
			TaskManager manager = Manager(ThreeTasks, "anna");
			manager.CreateNextTask();

			// Within one task each call gives the next wait, 30, 15 and then 10 from there on; a
			// new task starts again at 30.
			Assert.Equal(new[] { 30, 15, 10, 10 }, new[] { manager.GetNextTipTimerInterval(), manager.GetNextTipTimerInterval(), manager.GetNextTipTimerInterval(), manager.GetNextTipTimerInterval() });
			manager.CreateNextTask();
			Assert.Equal(30, manager.GetNextTipTimerInterval());
		}

		/// <summary>
		/// Without tolerance, surrounding spaces and case are ignored. The tolerant rows pass one
		/// wrong, missing or extra letter in "Haus", ss for ß, ae for ä, and a hyphen or space
		/// inside the word.
		/// </summary>
		[Theory]
		[InlineData("Haus", "  haus ", false)]
		[InlineData("Haus", "HAUS", true)]
		[InlineData("Haus", "haux", true)]
		[InlineData("Haus", "hau", true)]
		[InlineData("Haus", "hauss", true)]
		[InlineData("Fuß", "Fuss", true)]
		[InlineData("Fuß", "Fuß", true)]
		[InlineData("Bär", "Baer", true)]
		[InlineData("Eis", "E-is", true)]
		[InlineData("Eis", "e is", true)]
		public void AnswerIsAccepted(string solution, string input, bool tolerant)
		{
			// The clues play no part in the check.
			Assert.True(new SingleTask(1, solution, "a", "bb", "ccc").IsUserInputCorrect(input, tolerant));
		}

		/// <summary>
		/// Without tolerance a missing or wrong letter fails; even with tolerance, two wrong
		/// letters in "Haus" fail, and so does one wrong letter in the three-letter "Eis".
		/// </summary>
		[Theory]
		[InlineData("Haus", "Hau", false)]
		[InlineData("Haus", "Haux", false)]
		[InlineData("Haus", "hxux", true)]
		[InlineData("Eis", "Eix", true)]
		public void AnswerIsRejected(string solution, string input, bool tolerant)
		{
			Assert.False(new SingleTask(1, solution, "a", "bb", "ccc").IsUserInputCorrect(input, tolerant));
		}

		[Fact]
		public void UserStateIsSavedAndLoadedPerUser()
		{
			// A user who was never saved loads the defaults: 0 solved, 5 tips, description not
			// shown.
			new UserState { NumSolvedTasks = 7, AvailableTipps = 2, TaskDescriptionShown = true }.Save("anna");

			UserState anna = UserState.Load("anna");
			UserState nobody = UserState.Load("nobody");

			Assert.Equal(new object[] { 7, 2, true }, new object[] { anna.NumSolvedTasks, anna.AvailableTipps, anna.TaskDescriptionShown });
			Assert.Equal(new object[] { 0, 5, false }, new object[] { nobody.NumSolvedTasks, nobody.AvailableTipps, nobody.TaskDescriptionShown });
		}

		static TaskManager Manager(string text, string userId, int maxTips = 20)
		{
			TaskManager manager = new TaskManager(new GameConfig { MaxNumTipps = maxTips });
			manager.SetRawTasksText(text);
			manager.PrepareTasksForUser(userId);
			return manager;
		}

		static bool Solve(TaskManager manager)
		{
			// It is invoked with no arguments, and the returned bool tells whether the solve
			// earned a tip.
			return (bool)typeof(TaskManager).GetMethod("TaskSolved", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);
		}
	}
}
