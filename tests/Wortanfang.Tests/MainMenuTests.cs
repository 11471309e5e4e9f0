using LorroMex.UnityPlayer;
using Xunit;

namespace Wortanfang.Tests
{
	/// <summary>
	/// The main menu's jobs, played through the player as a user does.
	/// </summary>
	public class MainMenuTests : TestSetup
	{
		readonly Player player = new Player();

		[Fact]
		public void AppStartShowsTheMenuWithTheCurrentUser()
		{
			string screen = this.player.Execute(string.Empty);

			Assert.Contains("UserSelection: Spieler", screen);
			Assert.Contains("[ButtonStart] Start", screen);
			Assert.DoesNotContain("ButtonHighscore", screen);
		}
	}
}
