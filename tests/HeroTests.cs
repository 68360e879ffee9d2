/*
 * Drives the hero of Scene1 and checks what it prints: walking, aiming, crouching, the camera,
 * jumping, firing, grenades, health, game over, the video ads on death, respawning, pausing and
 * the Escape key. Each test sends one command list to a fresh process and gets back the whole
 * printout. It then cuts that printout at command echoes with Until and After, and reads the last
 * matching show line in each slice. Only the death-ad test uses PlayWith with one shared prefs
 * file, so that each of its four runs sees the deaths counted by the runs before it.
 */
using System.IO;
using Xunit;
using static Game;

public class HeroTests
{
	/// <summary>
	/// P5 shows one hit taking the bar from 1.00 to 0.92. At that rate twelve hits leave about
	/// 0.04, so 13 is the first count that empties it, which P6 reads as fill=0.00.
	/// </summary>
	static readonly string[] Die = Times(13, "touch Player DanLuc(Clone)");

	[Fact]
	public void P1_JoystickWalksAimsCrouchesAndTheCameraFollows()
	{
		// The script walks right for 1 s, aims up, crouches, then lets go of Vertical and walks
		// left for 5 s, with a show after each phase.
		var output = Play("load Scene1", "axis Horizontal 1", "wait 1", "show Player", "show Feet", "show Head", "show Camera",
			"axis Vertical 1", "wait 0.05", "show Head", "axis Vertical -1", "wait 0.05", "show Head", "show Feet", "show Player",
			"axis Vertical 0", "axis Horizontal -1", "wait 5", "show Player");
		// Cutting at the first "axis Vertical 1" echo keeps only the shows taken after the 1 s
		// walk to the right.
		var walked = Until(output, "axis Vertical 1");
		Assert.Contains("pos=(2.95, 0.00, 0.00) rot=(0.00, 180.00, 0.00)", Shown(walked, "Player"));
		Assert.Contains("anim=Chay", Shown(walked, "Feet"));
		Assert.Contains("anim=CamSungChay", Shown(walked, "Head"));
		// The camera must trail the hero's 2.95 by no more than 0.1.
		Assert.InRange(X(Shown(walked, "Camera")), 2.85f, 2.95f);
		// The last Head show before "axis Vertical -1" is the one taken while aiming up.
		Assert.Contains("anim=GioSungLenTren", Shown(Until(output, "axis Vertical -1"), "Head"));
		// The last shows before "axis Vertical 0" are the crouched ones: Head, Feet and the
		// Player's collider box with its offset.
		Assert.Contains("anim=NgoiIm", Shown(Until(output, "axis Vertical 0"), "Head"));
		Assert.Contains("anim=Ngoi", Shown(Until(output, "axis Vertical 0"), "Feet"));
		Assert.Contains("box=(0.40, 0.58, 0.00)+(0.00, -0.05, 0.00)", Shown(Until(output, "axis Vertical 0"), "Player"));
		// With no cut, Shown reads the final show, taken after 5 s of walking left.
		var back = Shown(output, "Player");
		Assert.InRange(X(back), -5.15f, -5f);
	}

	[Fact]
	public void P1_TheCameraStopsPast134()
	{
		// After 46 s of walking right the hero is past 136, but the camera stays at x=134 (z -10).
		var output = Play("load Scene1", "axis Horizontal 1", "wait 46", "show Camera", "show Player");
		Assert.True(X(Shown(output, "Player")) > 136);
		Assert.Contains("pos=(134.00, 0.00, -10.00)", Shown(output, "Camera"));
	}

	[Fact]
	public void P2_JumpLiftsTheHeroFromTheGroundWithTheJumpSound()
	{
		// One Jump press from rest sets an upward velocity of 13 and prints the jump sound.
		var output = Play("load Scene1", "press Jump", "show Player");
		Assert.Contains("sound: PlayerJumpt", output);
		Assert.Contains("vel=(0.00, 13.00, 0.00)", Shown(output, "Player"));
	}

	[Fact]
	public void P2_NoJumpOffTheGround()
	{
		// The 3 s walk left leaves the hero off the ground (Head shows Nhay). Then neither the
		// Jump button nor a direct PlayerJumpt call may make a sound or change the velocity.
		var output = Play("load Scene1", "axis Horizontal -1", "wait 3", "axis Horizontal 0", "show Head", "press Jump", "release Jump", "call Player PlayerJumpt", "show Player");
		Assert.Contains("anim=Nhay", Shown(output, "Head"));
		Assert.DoesNotContain("sound: PlayerJumpt", output);
		Assert.Contains("vel=(0.00, 0.00, 0.00)", Shown(output, "Player"));
	}

	[Fact]
	public void P3_FireShootsABulletToTheSideFacedOrUp()
	{
		// There are three firing phases: at rest, facing right after a tap of Horizontal, and
		// aiming up. Each phase is followed by a Bom(Clone) show.
		var output = Play("load Scene1", "press Fire1", "wait 0.05", "show Head", "call Head fire", "show Bom(Clone)", "release Fire1",
			"axis Horizontal 1", "call Player PlayerFire", "wait 0.1", "show Bom(Clone)",
			"axis Vertical 1", "press Fire1", "wait 0.05", "show Head", "call Head BangChiu", "wait 0.15", "show Bom(Clone)");
		Assert.Contains("anim=fire", Shown(Until(output, "call Head fire"), "Head"));
		// At rest the bullet starts at (-0.10, 0.80) and moves at -8 on x.
		Assert.Contains("pos=(-0.10, 0.80, 0.00) rot=(0.00, 180.00, 0.00) vel=(-8.00, 0.00, 0.00)", Shown(Until(output, "release Fire1"), "Bom(Clone)"));
		Assert.Contains("sound: PlayerFire", After(output, "call Player PlayerFire"));
		// This is the last Bom(Clone) show before aiming up, so it is the shot taken facing right,
		// at +8.
		Assert.Contains("vel=(8.00, 0.00, 0.00)", After(Until(output, "axis Vertical 1"), "show Bom(Clone)"));
		Assert.Contains("anim=BanLenTren", Shown(Until(output, "call Head BangChiu"), "Head"));
		// The final show is the upward shot, turned 90 degrees about z and moving +8 on y.
		Assert.Contains("rot=(0.00, 0.00, 90.00) vel=(0.00, 8.00, 0.00)", After(output, "show Bom(Clone)"));
	}

	[Fact]
	public void P3_WithAnEnemyInReachTheHeroSlashesInsteadOfShooting()
	{
		// While BanPhao is in contact ("stay"), both PlayerFire and Fire1 give the DapChao
		// animation and no bullet. After "exit" and a 1.1 s wait, PlayerFire spawns a bullet
		// again.
		var output = Play("load Scene1", "touch Player BanPhao stay", "call Player PlayerFire", "wait 0.1", "press Fire1", "wait 0.05", "show Head", "show Bom(Clone)",
			"touch Player BanPhao exit", "release Fire1", "wait 1.1", "call Player PlayerFire", "wait 0.1", "show Bom(Clone)");
		Assert.Contains("anim=DapChao", Shown(output, "Head"));
		// No Bom(Clone) line at all may appear while the enemy is in contact.
		Assert.DoesNotContain("Bom(Clone) tag", Until(output, "touch Player BanPhao exit"));
		Assert.Contains("Bom(Clone) tag=Dan", After(output, "call Player PlayerFire"));
	}

	[Fact]
	public void P4_GrenadeCountsDownAndExplodesAfterTwoBounces()
	{
		// A tap of Horizontal faces the hero right, then Fire2 throws one grenade. It then gets
		// two Ground hits with a show after each.
		var output = Play("load Scene1", "axis Horizontal 1", "axis Horizontal 0", "press Fire2", "release Fire2", "wait 0.1", "show Boom", "show Head", "show lux(Clone)",
			"hit lux(Clone) Ground", "wait 0.1", "show lux(Clone)", "show Feet", "hit lux(Clone) Ground", "wait 0.1", "show lux(Clone)", "show No2(Clone)");
		// The counter drops from x30 (the full count seen in L2) to x29.
		Assert.Contains("text=\"x29\"", Shown(output, "Boom"));
		Assert.Contains("vel=(8.00, 12.00, 0.00)", Shown(Until(output, "hit lux(Clone) Ground"), "lux(Clone)"));
		// The last lux(Clone) show before "show Feet" comes after the first bounce, and the
		// grenade is still there.
		Assert.Contains("tag=lux", Shown(Until(output, "show Feet"), "lux(Clone)"));
		// After the second bounce the grenade is gone, an explosion No2(Clone) is present, and
		// exactly one PlayerBoom sound was printed.
		Assert.Equal("", Shown(output, "lux(Clone)"));
		Assert.Contains("tag=Untagged", Shown(output, "No2(Clone)"));
		Assert.Equal(1, Count(output, "sound: PlayerBoom"));
	}

	[Fact]
	public void P4_ThirtyGrenadesAtMostAndOneBurstsOnAnEnemy()
	{
		// A show prints one line per live object of that name. So 30 lines before the touch means
		// 30 grenades exist: the 31st call made none, and the counter sits at x0.
		var output = Play("load Scene1", Times(31, "call Player PlayerBoom"), "wait 0.2", "show Boom", "show lux(Clone)", "touch lux(Clone) BanPhao", "wait 0.1", "show BanPhao", "show No2(Clone)");
		Assert.Contains("text=\"x0\"", Shown(output, "Boom"));
		Assert.Equal(30, Count(Until(output, "touch lux(Clone) BanPhao"), "lux(Clone) tag=lux"));
		Assert.Contains("anim=ChetBoom", Shown(output, "BanPhao"));
		Assert.Contains("sound: PlayerBoom", output);
	}

	[Fact]
	public void P5_ShotsAndWaterDrainTheHealthBar()
	{
		// A bullet hit drops the bar to 0.92, and one frame of water contact drops it one more
		// hundredth to 0.91.
		var output = Play("load Scene1", "call BanPhao fire", "touch Player DanLuc(Clone)", "show Health", "touch Player Water stay", "show Health");
		Assert.Contains("fill=0.92", Shown(Until(output, "touch Player Water stay"), "Health"));
		Assert.Contains("fill=0.91", Shown(output, "Health"));
	}

	[Fact]
	public void P6_GameOverAtNoHealth()
	{
		// Once health is gone and 1 s has passed, the four game-over buttons sit on y=-3.2 at x
		// -5.4, -1.8, 1.8 and 5.4, 3.6 apart.
		var output = Play("load Scene1", "call BanPhao fire", Die, "show Health", "wait 1", "show Player", "show Head", "show GameOver", "show Panel", "show BanPhao", "show Home", "show Respawn", "show Replay", "show Rate");
		Assert.Contains("fill=0.00", Shown(output, "Health"));
		Assert.Contains("sound: PlayerDie", output);
		Assert.Contains("anim=idle", Shown(output, "Player"));
		Assert.Contains("inactive", Shown(output, "Head"));
		Assert.Contains("tag=Untagged active", Shown(output, "GameOver"));
		Assert.Contains("inactive", Shown(output, "Panel"));
		Assert.Contains("inactive", Shown(output, "BanPhao"));
		Assert.Contains("pos=(-5.40, -3.20, 0.00)", Shown(output, "Home"));
		Assert.Contains("pos=(-1.80, -3.20, 0.00)", Shown(output, "Respawn"));
		Assert.Contains("pos=(1.80, -3.20, 0.00)", Shown(output, "Replay"));
		Assert.Contains("pos=(5.40, -3.20, 0.00)", Shown(output, "Rate"));
	}

	[Fact]
	public void P6_EveryThirdDeathComesAfterTheVideoAd()
	{
		// All four runs share this prefs file, so the death count carries from run to run.
		var prefs = Path.GetTempFileName();
		// The level is reached by clicking Play on the menu and waiting 2 s, not by a direct load.
		// The spread puts the 13 Die touches in the middle.
		string[] death = ["click Play", "wait 2", "call BanPhao fire", .. Die, "wait 1", "show GameOver"];
		var first = PlayWith(prefs, death);
		var second = PlayWith(prefs, death);
		var third = PlayWith(prefs, death);
		var fourth = PlayWith(prefs, death);
		// The video ad is tried on the first and fourth deaths and skipped on the second and
		// third. Here it fails, and the death sound follows at once; game over still shows every
		// time.
		Assert.Contains("Advertisement.Show video: no ad service here, Failed\nsound: PlayerDie", first);
		Assert.DoesNotContain("Advertisement.Show", second);
		Assert.DoesNotContain("Advertisement.Show", third);
		Assert.Contains("Advertisement.Show video", fourth);
		foreach (var run in new[] { first, second, third, fourth }) Assert.Contains("tag=Untagged active", Shown(run, "GameOver"));
	}

	[Fact]
	public void P7_RespawnShowsTheRewardedAdThenRevivesTheHeroOnce()
	{
		// The hero dies, clicks Respawn, walks right for 1 s, then dies a second time, with shows
		// after the revival and at the end.
		var output = Play("click Play", "wait 2", "call BanPhao fire", Die, "wait 1", "click Respawn", "wait 0.1", "show Player", "show Head", "show Health", "show GameOver", "show BanPhao",
			"axis Horizontal 1", "wait 1", "axis Horizontal 0", "show Camera", "touch Player DanLuc(Clone)", Die, "wait 1", "show Respawn", "show Home");
		Assert.Contains("Advertisement.Show rewardedVideo", output);
		// Cutting at the first "show Head" keeps the Player show taken right after the revival, at
		// (0, 10, 0).
		Assert.Contains("pos=(0.00, 10.00, 0.00)", Shown(Until(output, "show Head"), "Player"));
		Assert.Contains("tag=Untagged active", Shown(Until(output, "axis Horizontal 1"), "Head"));
		Assert.Contains("fill=1.00", Shown(Until(output, "axis Horizontal 1"), "Health"));
		Assert.Contains("inactive", Shown(Until(output, "axis Horizontal 1"), "GameOver"));
		// The revival also brings back the Head, full health, a hidden GameOver and an active
		// BanPhao tagged enemy.
		Assert.Contains("tag=enemy active", Shown(Until(output, "axis Horizontal 1"), "BanPhao"));
		Assert.Contains("pos=(2.95, 0.00, -10.00)", Shown(output, "Camera"));
		// After the second death the Respawn button stays hidden while Home is shown, so only one
		// revival is offered.
		Assert.Contains("inactive", Shown(output, "Respawn"));
		Assert.Contains("tag=Untagged active", Shown(output, "Home"));
	}

	[Fact]
	public void P8_PlayerPausesWithItsButtonAndResumesWithContinue()
	{
		// The Horizontal axis stays at 1 through the pause. The hero holds x=0 for the paused
		// second and covers about 2.8 to 3 in the second after Continue.
		var output = Play("load Scene1", "press Pause", "show PausePanel", "axis Horizontal 1", "wait 1", "show Player", "call Player Continue", "wait 1", "show Player", "show PausePanel");
		Assert.Contains("tag=Untagged active", Shown(Until(output, "axis Horizontal 1"), "PausePanel"));
		Assert.Equal(0, X(Shown(Until(output, "call Player Continue"), "Player")));
		Assert.InRange(X(Shown(output, "Player")), 2.8f, 3);
		Assert.Contains("inactive", Shown(output, "PausePanel"));
	}

	[Fact]
	public void P8_OtherHeroesPauseWithPauseGameAndResumeWithBtnResume()
	{
		// In Scene2, PauseButton's Pause call hides that button and shows the panel. Clicking
		// Resume undoes both.
		var output = Play("load Scene2", "call PauseButton Pause", "show PauseButton", "show PausePanel", "axis Horizontal 1", "wait 1", "show Player",
			"click Resume", "wait 1", "show Player", "show PauseButton", "show PausePanel");
		Assert.Contains("inactive", Shown(Until(output, "axis Horizontal 1"), "PauseButton"));
		Assert.Contains("tag=Untagged active", Shown(Until(output, "axis Horizontal 1"), "PausePanel"));
		Assert.Equal(0, X(Shown(Until(output, "click Resume"), "Player")));
		Assert.InRange(X(Shown(output, "Player")), 2.9f, 3.1f);
		Assert.Contains("tag=Untagged active", Shown(output, "PauseButton"));
		Assert.Contains("inactive", Shown(output, "PausePanel"));
	}

	[Fact]
	public void P8_PauseHoldsCoroutinesAndInvokes()
	{
		// During the 2 s pause no bullet appears and BanPhao's NhapNhay stops at half alpha.
		// Within 1.5 s of Continue the bullet is out and BanPhao is gone, so both delays run on
		// game time.
		var output = Play("load Scene1", "press Pause", "call Player PlayerFire", "call BanPhao NhapNhay", "wait 2", "show Bom(Clone)", "show BanPhao", "call Player Continue", "wait 1.5", "show Bom(Clone)", "show BanPhao");
		Assert.Equal("", Shown(Until(output, "call Player Continue"), "Bom(Clone)"));
		Assert.Contains("color=(1.00, 1.00, 1.00, 0.50)", Shown(Until(output, "call Player Continue"), "BanPhao"));
		Assert.Contains("tag=Dan", Shown(output, "Bom(Clone)"));
		Assert.Equal("", Shown(output, "BanPhao"));
	}

	[Fact]
	public void P9_EscapeShowsTheExitAdSendsTheGaEventAndOpensTheMenu()
	{
		// Escape in the level shows the exit_game ad and sends the GA event with an empty label.
		// It then loads StartGame, and Scene1 is not loaded again.
		var output = After(Play("load Scene1", "key Escape"), "key Escape");
		Assert.Contains("Dummy show ad with activity, param = exit_game", output);
		Assert.Contains("GA track event: screenName = Detail Screen, category = Screen Follow, action = Detail to Main, label = ", output);
		Assert.Contains("scene: StartGame", output);
		Assert.DoesNotContain("scene: Scene1", output);
	}
}
