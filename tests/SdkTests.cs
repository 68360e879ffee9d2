/*
 * Checks the dummy ad, analytics and SDK clients that answer when not on a device: their start
 * order, the exit ad, the GA back event and a single SDK start.
 */
using Xunit;
using static Game;

public class SdkTests
{
	[Fact]
	public void S1_InterstitialFailureTakesThePausedHeroToARunningMenu()
	{
		// Pausing before Escape does not stop the move to the menu, and Play on that menu still
		// loads Scene1.
		var output = Play("load Scene1", "press Pause", "key Escape", "click Play", "wait 2");
		Assert.Contains("Created DummyAdClient\nDummy set ads listener\nDummy load ad with activity, param = game_over\nDummy load ad with activity, param = exit_game", output);
		var escaped = After(Until(output, "click Play"), "key Escape");
		Assert.Contains("Dummy show ad with activity, param = exit_game", escaped);
		Assert.Contains("scene: StartGame", escaped);
		Assert.DoesNotContain("scene: Scene1", escaped);
		Assert.Contains("scene: Scene1", After(output, "click Play"));
	}

	[Fact]
	public void S2_GaTracksTheBackEventWithThePackageNameAndTheMenuOpens()
	{
		var output = After(Play("load Scene2", "key Escape"), "key Escape");
		// The package name is fetched just before the GA event, and the menu loads right after it.
		Assert.Contains("get packagename\nGA track event: screenName = Detail Screen, category = Screen Follow, action = Detail to Main, label = \nscene: StartGame", output);
		Assert.DoesNotContain("scene: Scene1", output);
	}

	[Fact]
	public void S3_OffAndroidTheSdkStartsOnceAndNeverCallsBackForTheBanner()
	{
		// Loading StartGame a second time must not start the SDK again or print a banner or
		// app-view call.
		var output = Play("load StartGame", "wait 0.1", "load StartGame");
		Assert.Equal(1, Count(output, "Dummy start SDK"));
		Assert.DoesNotContain("GA track app view", output);
		Assert.DoesNotContain("Dummy loadBannerAd", output);
	}
}
