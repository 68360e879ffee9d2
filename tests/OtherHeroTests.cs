/*
 * Checks the two other heroes: the TestJoyStick hero of Scene2 and the Controll hero of Play1. It
 * covers lives, ammo and grenade counters, shooting, slashing, water, losing lives, respawning and
 * game over.
 */
using Xunit;
using static Game;

public class OtherHeroTests
{
	[Fact]
	public void H1_TestJoyStickPlaysWithLivesAmmoAndGrenadesAndEndsTheGame()
	{
		// The Scene2 hero faces left, so its bullet moves at -8 and its grenade at (-8, 12). Ammo
		// reads "--" and lives x5. Eleven bullet hits and 2.2 s end the game with Home and Rate at
		// y=5, x ±2.5.
		var output = Play("load Scene2", "show Mang", "show Dan", "key Space", "wait 0.1", "show Bom(Clone)", "press Fire2", "release Fire2", "wait 0.2", "show Boom", "show lux(Clone)",
			"touch Player Water stay", "show Health", "call BanPhao fire", Times(11, "touch Player DanLuc(Clone)"), "wait 2.2", "show GameOver", "show Home", "show Rate", "show BanPhao");
		Assert.Contains("text=\"x5\"", Shown(output, "Mang"));
		Assert.Contains("text=\"--\"", Shown(output, "Dan"));
		Assert.Contains("vel=(-8.00, 0.00, 0.00)", Shown(output, "Bom(Clone)"));
		Assert.Contains("text=\"x29\"", Shown(output, "Boom"));
		Assert.Contains("vel=(-8.00, 12.00, 0.00)", Shown(output, "lux(Clone)"));
		// One frame in water still shows 1.00. The next test shows why: 60 frames lose only 0.10,
		// about 0.0017 each.
		Assert.Contains("fill=1.00", Shown(output, "Health"));
		Assert.Contains("sound: PlayerDie", output);
		Assert.Contains("tag=Untagged active", Shown(output, "GameOver"));
		Assert.Contains("pos=(-2.50, 5.00, 0.00)", Shown(output, "Home"));
		Assert.Contains("pos=(2.50, 5.00, 0.00)", Shown(output, "Rate"));
		Assert.Contains("inactive", Shown(output, "BanPhao"));
	}

	[Fact]
	public void H1_WaterDrainsTestJoyStickOverTime()
	{
		var output = Play("load Scene2", Times(60, "touch Player Water stay"), "show Health");
		Assert.Contains("fill=0.90", Shown(output, "Health"));
	}

	[Fact]
	public void H2_ControllLandsByParachuteWalksShootsLosesLivesAndRespawns()
	{
		// The Controll hero lands and stays put, walks and turns, shoots and jumps. It then loses
		// lives to hits, is revived by HoiSinh, and spawns an enemy until its lives reach x0 and
		// the game ends.
		var output = Play("load Play1", "show Mang", "hit Player Ground", "hold F", "wait 0.5", "show Player", "free F", "call Player NhayXong",
			"hit Player Ground stay", "hold F", "wait 1", "show Player", "free F", "call Player right", "wait 0.1", "call Player DesRight", "show Player", "hold A", "wait 5", "free A", "show Player",
			"call Player oneShot", "show Dan", "show Bom(Clone)", "hold Space", "show Player", "free Space",
			"call BanPhao fire", "touch Player DanLuc(Clone)", "touch Player DanLuc(Clone)", "show Mang", "show Player", "call Player HoiSinh", "wait 0.4", "show Player",
			"touch Player DanLuc(Clone)", "show Mang", "hit Player Ground", "wait 3.3", "touch Player Spawn", "wait 0.1", "show ChayChem(Clone)",
			"touch Player DanLuc(Clone)", "call Player HoiSinh", "wait 0.4", "hit Player Ground", "wait 3.3", "touch Player DanLuc(Clone)", "show Mang", "show GameOver", "show Panel");
		Assert.Contains("text=\"x3\"", Shown(Until(output, "hit Player Ground"), "Mang"));
		// Holding F for 0.5 s after the first landing leaves the hero at the origin playing
		// ThaoDu. Only after NhayXong and a staying Ground contact does F give Run.
		Assert.Contains("pos=(0.00, 0.00, 0.00) anim=ThaoDu", Shown(Until(output, "free F"), "Player"));
		Assert.Contains("anim=Run", Shown(Until(output, "free F", 2), "Player"));
		// After DesRight the hero is at 3.35. Holding A for 5 s turns it to 180 degrees and brings
		// it to about -3.1.
		Assert.Contains("pos=(3.35, 0.00, 0.00) anim=Run", Shown(Until(output, "hold A"), "Player"));
		Assert.Contains("rot=(0.00, 180.00, 0.00)", Shown(Until(output, "call Player oneShot"), "Player"));
		Assert.InRange(X(Shown(Until(output, "call Player oneShot"), "Player")), -3.2f, -3f);
		// One shot takes ammo from x50 to x49 and sends the bullet at -5.
		Assert.Contains("text=\"x49\"", Shown(output, "Dan"));
		Assert.Contains("vel=(-5.00, 0.00, 0.00)", Shown(output, "Bom(Clone)"));
		Assert.Contains("vel=(0.00, 5.00, 0.00)", Shown(Until(output, "free Space"), "Player"));
		// Two hits cost one life (x3 to x2) and play TrungDan. HoiSinh brings back IDE within 0.4
		// s.
		Assert.Contains("text=\"x2\"", Shown(Until(output, "call Player HoiSinh"), "Mang"));
		Assert.Contains("anim=TrungDan", Shown(Until(output, "call Player HoiSinh"), "Player"));
		Assert.Contains("anim=IDE", Shown(Until(output, "touch Player Spawn"), "Player"));
		// The hit that follows the revival leaves lives at x2.
		Assert.Contains("text=\"x2\"", Shown(Until(output, "wait 3.3"), "Mang"));
		Assert.Contains("tag=enemy", Shown(output, "ChayChem(Clone)"));
		Assert.Contains("text=\"x0\"", Shown(output, "Mang"));
		Assert.Contains("tag=Untagged active", Shown(output, "GameOver"));
		Assert.Contains("inactive", Shown(output, "Panel"));
	}

	[Fact]
	public void H2_ControllSlashesWithAnEnemyInReachAndStopsAtFiftyShots()
	{
		// With an enemy in contact, oneShot plays ChemDao without using ammo. Fifty-one calls then
		// fire 50 bullets, the last call fires none, and the final show lists all 50.
		var output = Play("load Play1", "touch Player BanPhao stay", "call Player oneShot", "show Player", "show Dan", "touch Player BanPhao exit",
			Times(51, "call Player oneShot"), "show Dan", "show Bom(Clone)");
		Assert.Contains("anim=ChemDao", Shown(output, "Player"));
		Assert.Contains("text=\"x50\"", Shown(Until(output, "touch Player BanPhao exit"), "Dan"));
		Assert.Contains("text=\"x0\"", Shown(output, "Dan"));
		Assert.Equal(50, Count(output, "Bom(Clone) tag=Dan"));
	}
}
