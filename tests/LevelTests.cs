/*
 * Checks the Scene1 level pieces that are not the hero: camera trigger zones, level exits, the
 * crash device that freezes time and then quits, the wobbling game-over buttons, background
 * scrolling, the sound dispatcher and the test object. Each test reads the printout between
 * command echoes, as the hero tests do.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class LevelTests
{
	/// <summary>
	/// The same death as in the hero tests, plus 1 s so the game-over buttons are up before the
	/// test's own commands.
	/// </summary>
	static readonly string[] GameOver = ["load Scene1", "call BanPhao fire", .. Times(13, "touch Player DanLuc(Clone)"), "wait 1"];

	[Fact]
	public void L1_CameraTriggersStopReleaseAndPanTheCamera()
	{
		// MoveCam1 holds the camera at 0 during 1 s of walking and MoveCam2 lets it follow again.
		// MoveCam3 pans it to 110, where it stays.
		var output = Play("load Scene1", "touch MoveCam1 Player", "axis Horizontal 1", "wait 1", "show Camera", "touch MoveCam2 Player", "wait 0.5", "show Camera",
			"touch MoveCam3 Player", "wait 1.1", "show Camera", "wait 1", "show Camera", "show MoveCam1", "show MoveCam3");
		Assert.Contains("pos=(0.00, 0.00, -10.00)", Shown(Until(output, "touch MoveCam2 Player"), "Camera"));
		Assert.InRange(X(Shown(Until(output, "touch MoveCam3 Player"), "Camera")), 4.3f, 4.5f);
		// The trailing newline in the echo search keeps "wait 1" from matching "wait 1.1". So the
		// second "wait 1" echo is the one after the 1.1 s wait, and the show before it is already
		// at 110.
		Assert.Contains("pos=(110.00, 0.00, -10.00)", Shown(Until(output, "wait 1", 2), "Camera"));
		Assert.Contains("pos=(110.00, 0.00, -10.00)", Shown(output, "Camera"));
		// Triggers 1 and 3 are removed once touched.
		Assert.Equal("", Shown(output, "MoveCam1"));
		Assert.Equal("", Shown(output, "MoveCam3"));
	}

	[Fact]
	public void L2_ExitsLoadTheirScenesAndCrashDeviceStopsTimeThenQuits()
	{
		// NextLevel leads to Scene2 with five lives, ChangeScene to Play2 with 30 grenades, and
		// Home1 to StartGame. CrashDevice is then touched in a fresh Scene1.
		var output = Play("load Scene1", "touch NextLevel Player", "wait 0.05", "show Mang", "touch ChangeScene Player", "wait 0.05", "show Boom", "click Home1", "wait 0.05", "show Play",
			"load Scene1", "show Background", "touch CrashDevice Player", "wait 2.9", "show Background", "wait 0.2", "show Player");
		Assert.Contains("scene: Scene2", output);
		Assert.Contains("text=\"x5\"", Shown(output, "Mang"));
		Assert.Contains("scene: Play2", output);
		Assert.Contains("text=\"x30\"", Shown(output, "Boom"));
		Assert.Contains("scene: StartGame", After(output, "click Home1"));
		Assert.Contains("tag=Untagged", Shown(output, "Play"));
		var frozen = Shown(output, "Background");
		// Only the first 13 characters are compared: "offset=(" plus five more. This checks that
		// the scroll did not move during the 2.9 s after the crash device.
		Assert.Equal(Regex.Match(Shown(Until(output, "touch CrashDevice Player"), "Background"), "offset=.*").Value.Substring(0, 13), Regex.Match(frozen, "offset=.*").Value.Substring(0, 13));
		// The quit comes between 2.9 s and 3.1 s after the touch and is the last thing printed.
		Assert.DoesNotContain("Application.Quit", Until(output, "wait 0.2"));
		Assert.EndsWith("> wait 0.2\nApplication.Quit\n", output);
	}

	[Fact]
	public void L3_GameOverButtonsWobbleThenLoadTheMenuOrTheLevel()
	{
		// Home wobbles at 0.3 s, has not loaded the menu by 0.55 s and has loaded it by 1.05 s.
		// Replay wobbles and reloads Scene1 by 1.05 s.
		var home = Play(GameOver, "click Home", "wait 0.3", "show Home", "wait 0.25", "show Home", "wait 0.5");
		Assert.Contains("rot=", Shown(Until(home, "wait 0.25"), "Home"));
		Assert.DoesNotContain("scene: StartGame", After(Until(home, "wait 0.5"), "click Home"));
		Assert.Contains("scene: StartGame", After(home, "wait 0.5"));
		var replay = Play(GameOver, "click Replay", "wait 0.3", "show Replay", "wait 0.75");
		Assert.Contains("rot=", Shown(replay, "Replay"));
		Assert.Contains("scene: Scene1", After(replay, "wait 0.75"));
	}

	[Fact]
	public void L4_BackgroundScrollsAtFiveHundredthsASecond()
	{
		var output = Play("load Scene1", "wait 1", "show Background", "wait 2", "show Background");
		// Reads the first offset component with the invariant culture, unlike Game.X.
		float Offset(string shown) { return float.Parse(Regex.Match(shown, @"offset=\(([\d.]+)").Groups[1].Value, CultureInfo.InvariantCulture); }
		// Two seconds at 0.05 per second give 0.10, compared to two decimal places.
		Assert.Equal(0.10f, Offset(Shown(output, "Background")) - Offset(Shown(Until(output, "wait 2"), "Background")), 2);
	}

	[Fact]
	public void L5_HandleSoundPlaysTheClipOfEachValue()
	{
		// Every value of the three HandleSound groups is called in order. Sixteen calls meet
		// fifteen expected names, so one of Die and Die3 adds no sound line.
		var output = Play("load Scene1",
			"call HandleSound ControllPlayer Fire", "call HandleSound ControllPlayer Jumpt", "call HandleSound ControllPlayer Die", "call HandleSound ControllPlayer NemBom", "call HandleSound ControllPlayer DapChao",
			"call HandleSound ControllEnemy Die", "call HandleSound ControllEnemy Die3", "call HandleSound ControllEnemy Boom", "call HandleSound ControllEnemy Fire", "call HandleSound ControllEnemy Rocket",
			"call HandleSound ControllEnemy TankNo", "call HandleSound ControllEnemy Die1", "call HandleSound ControllEnemy Die2", "call HandleSound ControllEnemy Awsome",
			"call HandleSound OtherSounds BomRoi", "call HandleSound OtherSounds Coli");
		var played = Regex.Matches(After(output, "call HandleSound ControllPlayer Fire"), "sound: (.*)");
		Assert.Equal("PlayerFire PlayerJumpt PlayerDie PlayerBoom DapChao EnemyDie EnemyBoom EnemyFire EnenyRocket EnemyTankNo EnemyDie1 EnemyDie2 Awsome BomRoi Coli",
			string.Join(" ", System.Linq.Enumerable.Select(played, m => m.Groups[1].Value)));
	}

	[Fact]
	public void L6_TestLogsHihi()
	{
		// The test object answers "call test even" by printing hihi directly after the echo.
		Assert.Contains("> call test even\nhihi\n", Play("load Scene1", "call test even"));
	}
}
