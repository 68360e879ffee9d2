/*
 * Checks enemy behaviour by scripting runs of Scene1: each test passes Play a list of commands
 * (load, wait, axis, call, touch, hit, seen, show), then asserts on the text that comes back.
 * Until and After cut that text around a named command, Shown picks an object's shown state from
 * it, and X reads the object's x. Arrays of commands, such as those from Again or shot, can stand
 * among the single strings.
 */
using Xunit;
using static Game;

public class EnemyTests
{
	[Fact]
	public void E1_SoldierFacesWalksAttacksSlashesDiesBlinksAndVanishes()
	{
		// One run follows soldiers from walking to removal: ChayChem is shown before and after a
		// two-second wait, then BanPhao is seen, fires, touches the Player, is hit by a Player
		// bullet and is made to blink by NhapNhay.
		var output = Play("load Scene1", "show ChayChem", "wait 2", "show ChayChem", "seen BanPhao on", "wait 1.1", "show BanPhao", "call BanPhao fire", "show DanLuc(Clone)",
			"touch BanPhao Player", "wait 0.6", "show BanPhao", "call Player PlayerFire", "wait 0.1", "touch BanPhao Bom(Clone)", "show BanPhao", "call BanPhao NhapNhay", "wait 0.2", "show BanPhao", "wait 1.1", "show BanPhao");
		Assert.InRange(X(Shown(Until(output, "wait 2"), "ChayChem")), 33.9f, 34);
		var walker = Shown(Until(output, "seen BanPhao on"), "ChayChem");
		// With the 33.9 to 34 start above, ChayChem is about 5 units further left after the
		// two-second wait, near 2.5 units a second.
		Assert.InRange(X(walker), 28.9f, 29.1f);
		Assert.Contains("anim=ChayBo", walker);
		Assert.Contains("kinematic", walker);
		Assert.Contains("anim=NamBanPhao", Shown(Until(output, "call BanPhao fire"), "BanPhao"));
		// The cannon's bullet appears 1.2 left of BanPhao's x of 14.00 while it faces left.
		Assert.Contains("tag=DanDich active pos=(12.80, 0.00, 0.00)", Shown(output, "DanLuc(Clone)"));
		// 0.6 s after touching the Player the soldier plays ChemDao at y 0.15.
		Assert.Contains("pos=(14.00, 0.15, 0.00) anim=ChemDao", Shown(Until(output, "call Player PlayerFire"), "BanPhao"));
		Assert.Contains("anim=Chet2", Shown(Until(output, "call BanPhao NhapNhay"), "BanPhao"));
		Assert.Contains("sound: EnemyDie", output);
		// 0.2 s after NhapNhay the soldier is drawn at half alpha; after a further 1.1 s it is no
		// longer shown.
		Assert.Contains("color=(1.00, 1.00, 1.00, 0.50)", Shown(Until(output, "wait 1.1", 2), "BanPhao"));
		Assert.Equal("", Shown(output, "BanPhao"));
	}

	[Fact]
	public void E1_BaoCaoRunsOffWhenTheHeroComesNearAndStopsWhenShot()
	{
		var output = Play("load Scene1", "axis Horizontal 1", "wait 8.2", "axis Horizontal 0", "wait 0.5", "show BaoCao",
			"call Player PlayerFire", "wait 0.1", "touch BaoCao Bom(Clone)", "show BaoCao", "wait 1", "show BaoCao");
		// The hero walked right for 8.2 s before this, and BaoCao is running beyond x 31.
		var running = Shown(Until(output, "call Player PlayerFire"), "BaoCao");
		Assert.Contains("anim=ChayBo", running);
		Assert.True(X(running) > 31);
		var shot = Shown(Until(output, "wait 1"), "BaoCao");
		Assert.Contains("anim=Chet3", Shown(output, "BaoCao"));
		// Its x right after the shot equals its x a second later, so the shot stopped it.
		Assert.Equal(X(shot), X(Shown(output, "BaoCao")));
	}

	// Seen again while its attack loop waits, a soldier keeps one loop: no attack of the old loop comes
	// between the new loop's first and second attack (ChoChem plays ChemDao in between).
	[Fact]
	public void E1_SoldiersSeenAgainKeepOneAttackLoop()
	{
		// Builds eight commands: seen on, a first wait that differs per soldier, seen off for 5.1
		// s, then seen on, off and on again with one second between, so a new loop starts while
		// the old one still waits.
		string[] Again(string soldier, string firstWait) { return ["seen " + soldier + " on", "wait " + firstWait, "seen " + soldier + " off", "wait 5.1", "seen " + soldier + " on", "wait 1", "seen " + soldier + " off", "seen " + soldier + " on"]; }
		// The cannon is seen, unseen and seen again within half a second; 1.1 s later it touches
		// the Player, and 3.5 s after that it must be slashing.
		var cannon = Play("load Scene1", "seen BanPhao on", "wait 0.5", "seen BanPhao off", "seen BanPhao on", "wait 1.1", "touch BanPhao Player", "wait 3.5", "show BanPhao");
		Assert.Contains("anim=ChemDao", Shown(cannon, "BanPhao"));
		var runner = Play("load Scene1", Again("BanPhao2", "7.1"), "call BanPhao2 ChoChem", "wait 3.6", "show BanPhao2");
		Assert.Contains("anim=ChemDao", Shown(runner, "BanPhao2"));
		var pistol = Play("load Scene1", Again("BanSungLuc", "3.6"), "call BanSungLuc ChoChem", "wait 3.1", "show BanSungLuc");
		Assert.Contains("anim=ChemDao", Shown(pistol, "BanSungLuc"));
		// The rifle waits a further 2.1 s before ChoChem, unlike the other two soldiers.
		var rifle = Play("load Scene1", Again("BanSungDai", "5.1"), "wait 2.1", "call BanSungDai ChoChem", "wait 4", "show BanSungDai");
		Assert.Contains("anim=ChemDao", Shown(rifle, "BanSungDai"));
	}

	/// <summary>
	/// Each row gives the soldier's death animation by bullet, then its bullet, knife and grenade
	/// sounds, each row a different order of EnemyDie, EnemyDie1 and EnemyDie2; knife and grenade
	/// deaths expect ChetDao and ChetBoom for every soldier.
	/// </summary>
	[Theory]
	[InlineData("BanPhao", "Chet2", "EnemyDie", "EnemyDie1", "EnemyDie2")]
	[InlineData("BanPhao2", "Chet1", "EnemyDie", "EnemyDie2", "EnemyDie1")]
	[InlineData("BanSungDai", "Chet3", "EnemyDie2", "EnemyDie", "EnemyDie1")]
	[InlineData("BanSungLuc", "Chet3", "EnemyDie1", "EnemyDie2", "EnemyDie")]
	[InlineData("BaoCao", "Chet3", "EnemyDie", "EnemyDie1", "EnemyDie2")]
	[InlineData("ChayChem", "Chet1", "EnemyDie2", "EnemyDie", "EnemyDie1")]
	[InlineData("ChayChem1", "Chet1", "EnemyDie", "EnemyDie1", "EnemyDie2")]
	[InlineData("ChiHuy", "Chet1", "EnemyDie", "EnemyDie2", "EnemyDie1")]
	[InlineData("NemBom", "Chet1", "EnemyDie2", "EnemyDie1", "EnemyDie")]
	[InlineData("NemBoom1", "Chet1", "EnemyDie2", "EnemyDie", "EnemyDie1")]
	public void E1_EachSoldierDiesByBulletKnifeAndGrenade(string soldier, string shot, string shotSound, string knifeSound, string grenadeSound)
	{
		// The same soldier is hit in turn by a Player bullet, the Dao knife and a grenade from
		// PlayerBoom, with a show after each hit.
		var output = Play("load Scene1", "call Player PlayerFire", "wait 0.1", "touch " + soldier + " Bom(Clone)", "show " + soldier,
			"touch " + soldier + " Dao", "show " + soldier, "call Player PlayerBoom", "wait 0.2", "touch " + soldier + " lux(Clone)", "show " + soldier);
		// Each After and Until pair keeps the output from one touch to the next command, so an
		// animation or sound is credited to the weapon that caused it.
		var byShot = After(Until(output, "touch " + soldier + " Dao"), "touch " + soldier + " Bom(Clone)");
		// The trailing space and newline make the match exact: "sound: EnemyDie\n" does not match
		// a line naming EnemyDie1, nor "anim=Chet1 " a longer animation name.
		Assert.Contains("anim=" + shot + " ", byShot);
		Assert.Contains("sound: " + shotSound + "\n", byShot);
		var byKnife = After(Until(output, "call Player PlayerBoom"), "touch " + soldier + " Dao");
		Assert.Contains("anim=ChetDao ", byKnife);
		Assert.Contains("sound: " + knifeSound + "\n", byKnife);
		var byGrenade = After(output, "touch " + soldier + " lux(Clone)");
		Assert.Contains("anim=ChetBoom ", byGrenade);
		Assert.Contains("sound: " + grenadeSound + "\n", byGrenade);
	}

	[Fact]
	public void E1_GunnersAndThrowersFireFromTheSideTheyFace()
	{
		var output = Play("load Scene1", "axis Horizontal 1", "wait 8", "axis Horizontal 0", "show Player", "call BanPhao fire", "call BanPhao2 Fire", "show DanLuc(Clone)",
			"seen NemBom on", "wait 3.6", "show NemBom", "call NemBom Throw", "call NemBoom1 Throw", "show Boom(Clone)", "show Boom2(Clone)");
		// After 8 s of walking right the hero stands at x 23 to 24.5, right of BanPhao at 14.
		Assert.InRange(X(Shown(output, "Player")), 23, 24.5f);
		// Facing right now, BanPhao fires from its other side: 14.00 + 1.2 = 15.20, against 12.80
		// when it faced left.
		Assert.Contains("DanLuc(Clone) tag=DanDich active pos=(15.20, 0.00, 0.00)", output);
		Assert.Contains("DanLuc(Clone) tag=DanDich active pos=(18.80, 0.20, 0.00)", output);
		// 3.6 s after NemBom is seen it plays NemLuuDan; the two throwers' grenades then appear at
		// fixed points half a unit up.
		Assert.Contains("anim=NemLuuDan", Shown(output, "NemBom"));
		Assert.Contains("pos=(46.55, 0.50, 0.00)", Shown(output, "Boom(Clone)"));
		Assert.Contains("pos=(50.55, 0.50, 0.00)", Shown(output, "Boom2(Clone)"));
	}

	[Fact]
	public void E2_AISungLucTurnsToTheHeroEveryHalfSecond()
	{
		var output = Play("load Scene1", "show AISungLuc", "wait 0.6", "show AISungLuc", "axis Horizontal 1", "wait 0.6", "show AISungLuc");
		// AISungLuc shows no rotation at first, has turned to a yaw of 270 after 0.6 s, and
		// differs again after the hero walks right for 0.6 s.
		Assert.DoesNotContain("rot=", Shown(Until(output, "wait 0.6"), "AISungLuc"));
		var first = Shown(Until(output, "axis Horizontal 1"), "AISungLuc");
		Assert.Contains("rot=(2.12, 270.00, 0.00)", first);
		Assert.NotEqual(first, Shown(output, "AISungLuc"));
	}

	[Fact]
	public void E3_FlowerAttacksWhenSeenFiresThreeWaysAndDiesAfterTwoShots()
	{
		var output = Play("load Scene1", "seen Flower on", "wait 6.1", "show Flower", Times(30, "call Flower Fire"), "wait 0.05", "show Boommm(Clone)", "show DanCau(Clone)", "show DanToa(Clone)",
			"call Player PlayerFire", "wait 0.1", "touch Flower Bom(Clone)", "show Flower", "touch Flower Bom(Clone)", "show Flower", "call Flower Des", "wait 0.05", "show Flower");
		Assert.Contains("anim=FlowerFire", Shown(Until(output, "call Flower Fire"), "Flower"));
		// The three projectile kinds start at the Flower's x of 58 at different heights.
		Assert.Contains("Boommm(Clone) tag=DanDich active pos=(58.00, 0.60, 0.00)", output);
		Assert.Contains("DanCau(Clone) tag=DanDich active pos=(58.00, 1.00, 0.00)", output);
		// DanToa bullets come in fives, one for each vertical speed from -2 to 2, all with x speed
		// -0.5.
		Assert.Equal(0, Count(output, "DanToa(Clone) tag=") % 5);
		foreach (var speed in new[] { "-2.00", "-1.00", "0.00", "1.00", "2.00" })
			Assert.Contains("vel=(-0.50, " + speed + ", 0.00)", output);
		// One hit leaves the Flower firing; only the second gives FloweDie with the collider off,
		// and after Des it is gone.
		Assert.Contains("anim=FlowerFire", Shown(Until(output, "touch Flower Bom(Clone)", 2), "Flower"));
		Assert.Contains("anim=FloweDie speed=1 collider=off", Shown(Until(output, "call Flower Des"), "Flower"));
		Assert.Equal("", Shown(output, "Flower"));
	}

	[Fact]
	public void E4_BomberStopsTheCameraBombsTheHeroSendsSoldiersAndDies()
	{
		var output = Play("load Scene1", "touch MoveCam Player", "axis Horizontal 1", "wait 1", "axis Horizontal 0", "show Camera", "show MayBay(Clone)",
			"wait 7", "show MayBay(Clone)", "wait 3", "show B52(Clone)", "show ChayChem2(Clone)",
			"call Player PlayerFire", "wait 0.1", "touch MayBay(Clone) Bom(Clone)", "show MayBay(Clone)", "call Player PlayerFire", "wait 0.1", "touch MayBay(Clone) Bom(Clone)",
			"show MayBay(Clone)", "axis Horizontal 1", "wait 1", "show Camera", "call MayBay(Clone) phahuy", "wait 0.05", "show MayBay(Clone)");
		// With MoveCam touched and the hero walking right for a second, the camera stays at its
		// start of (0, 0, -10) while the bomber is up.
		Assert.Contains("pos=(0.00, 0.00, -10.00)", Shown(Until(output, "wait 7"), "Camera"));
		Assert.Contains("pos=(56.00, 9.50, 0.00)", Shown(Until(output, "wait 7"), "MayBay(Clone)"));
		// The bomber starts at (56, 9.5) and is near x 3 after 7 s, about 7.5 to 7.7 units a
		// second leftward.
		Assert.InRange(X(Shown(Until(output, "wait 3"), "MayBay(Clone)")), 2.4f, 3.5f);
		Assert.Contains("B52(Clone) tag=DanDich", output);
		Assert.Contains("ChayChem2(Clone) tag=enemy", output);
		// The first hit tints the bomber to alpha 0.70; the second plays MayBayNo with the
		// EnemyTankNo sound.
		Assert.Contains("color=(1.00, 1.00, 1.00, 0.70)", Shown(Until(output, "call Player PlayerFire", 2), "MayBay(Clone)"));
		Assert.Contains("anim=MayBayNo", Shown(Until(output, "axis Horizontal 1", 2), "MayBay(Clone)"));
		Assert.Contains("sound: EnemyTankNo", output);
		// Once the bomber is down the camera follows again, reaching x 3.5 to 6 after a second of
		// walking.
		Assert.InRange(X(Shown(output, "Camera")), 3.5f, 6);
		Assert.Equal("", Shown(output, "MayBay(Clone)"));
	}

	[Fact]
	public void E5_FiveBulletsBreakTheCrate()
	{
		// One shot: fire, give the bullet 0.1 s, touch the crate with it, then wait 0.05 s.
		var shot = new[] { "call Player PlayerFire", "wait 0.1", "touch HomGo Bom(Clone)", "wait 0.05" };
		var output = Play("load Scene1", shot, shot, shot, shot, "show HomGo", shot, "show HomGo", "show No(Clone)");
		// After four shots the crate is still shown; the fifth removes it and leaves No(Clone) at
		// x 8.
		Assert.Contains("HomGo tag=", Shown(Until(output, "show HomGo", 2), "HomGo"));
		Assert.Equal("", Shown(output, "HomGo"));
		Assert.Contains("pos=(8.00, 0.00, 0.00)", Shown(output, "No(Clone)"));
	}

	[Fact]
	public void E6_WaterSpawnsAFishThatSwimsAndDiesOnABullet()
	{
		var output = Play("load Scene1", "call Water SpawnFish", "call Water DesWater", "wait 0.5", "show Water", "show Fish(Clone)", "call Player PlayerFire", "wait 0.1",
			"touch Fish(Clone) Bom(Clone)", "wait 0.5", "show Fish(Clone)", "call Fish(Clone) DesFish", "wait 0.05", "show Fish(Clone)");
		// DesWater removes the water once it has spawned the fish.
		Assert.Equal("", Shown(Until(output, "show Fish(Clone)"), "Water"));
		var swimming = Shown(Until(output, "call Player PlayerFire"), "Fish(Clone)");
		// The fish swims with a yaw of 180 near x 61; after the bullet and 0.5 s it lies about 0.2
		// further left with FishDie and no collider.
		Assert.Contains("rot=(0.00, 180.00, 0.00)", swimming);
		Assert.InRange(X(swimming), 60.9f, 61.1f);
		var dead = Shown(Until(output, "call Fish(Clone) DesFish"), "Fish(Clone)");
		Assert.Contains("anim=FishDie speed=1 collider=off", dead);
		Assert.InRange(X(dead), 60.7f, 60.9f);
		Assert.Equal("", Shown(output, "Fish(Clone)"));
	}

	[Fact]
	public void E7_BoomTrumFliesExplodesAndThrowsShards()
	{
		var output = Play("load Scene1", "show BoomTrum", "wait 1.1", "show BoomTrum", "call BoomTrum BangBangBang", "wait 0.05", "show 1943(Clone)", "call BoomTrum Des", "wait 0.05", "show BoomTrum");
		// Before the 1.1 s wait BoomTrum has its animation off; after it, BoomTrum stands at x 124
		// with an empty animation name.
		Assert.Contains("anim=off", Shown(Until(output, "wait 1.1"), "BoomTrum"));
		Assert.Contains("pos=(124.00, 0.00, 0.00) anim= ", Shown(Until(output, "call BoomTrum BangBangBang"), "BoomTrum"));
		// BangBangBang throws 17 shards; one flies at 90°, straight up at speed 8, its near-zero
		// negative x printing as -0.00 under F2.
		Assert.Equal(17, Count(output, "1943(Clone) tag="));
		Assert.Contains("rot=(0.00, 0.00, 90.00) anim=off speed=1 vel=(-0.00, 8.00, 0.00)", output);
		Assert.Equal("", Shown(output, "BoomTrum"));
	}

	[Fact]
	public void E8_ProjectilesFlyBurstAndVanish()
	{
		var output = Play("load Scene1", "call BoomTrum BangBangBang", "wait 0.05", "show 1943(Clone)", "call BanPhao fire", "touch DanLuc(Clone) Player", "show DanLuc(Clone)",
			"seen DanLuc(Clone) off", "wait 0.05", "show DanLuc(Clone)", "touch 1943(Clone) Ground", "show 1943(Clone)", "call 1943(Clone) Huy",
			"call Player PlayerBoom", "wait 0.2", "hit lux(Clone) Ground", "hit lux(Clone) Ground", "wait 0.05", "show No2(Clone)", "call No2(Clone) phahuy", "wait 0.05", "show No2(Clone)");
		// A shard rotated 10° moves at speed 8 along that angle: 8·cos 10° ≈ 7.88 and 8·sin 10° ≈
		// 1.39.
		Assert.Contains("rot=(0.00, 0.00, 10.00) anim=off speed=1 vel=(7.88, 1.39, 0.00)", output);
		// A cannon bullet that touches the Player stops and loses its collider, and is gone 0.05 s
		// after it leaves the view.
		Assert.Contains("anim= speed=1 vel=(0.00, 0.00, 0.00) collider=off", Shown(Until(output, "seen DanLuc(Clone) off"), "DanLuc(Clone)"));
		Assert.Equal("", Shown(Until(output, "touch 1943(Clone) Ground"), "DanLuc(Clone)"));
		// A shard that lands on Ground turns kinematic but keeps its velocity until Huy.
		Assert.Contains("anim= speed=1 vel=(7.88, 1.39, 0.00) kinematic", Shown(Until(output, "call 1943(Clone) Huy"), "1943(Clone)"));
		// Two Ground hits of the grenade leave No2(Clone), which phahuy removes.
		Assert.Contains("No2(Clone) tag=", Shown(Until(output, "call No2(Clone) phahuy"), "No2(Clone)"));
		Assert.Equal("", Shown(output, "No2(Clone)"));
	}
}
