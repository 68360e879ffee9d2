/*
 * Checks the StartGame menu, where a run begins when no load command is given: SDK start, buttons
 * sliding in, the Play intro and scene load, the intro runners, a sound setting kept in
 * PlayerPrefs, the rate and share buttons, and Escape. Most checks pair a click with waits long
 * enough for its animation or delay to finish.
 */
using System.IO;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void M1_MenuOpensStartsTheSdkAndSlidesTheButtonsIn()
	{
		// Play starts at y=-4 at half scale. By 1.1 s Rate and Sound have reached y=-1.8 at x -3
		// and 3, and Sound shows SoundOn.
		var output = Play("show Play", "wait 1.1", "show Rate", "show Sound");
		Assert.Contains("Advertisement.Initialize", output);
		Assert.Contains("Created DummyClient\nDummy start SDK", output);
		Assert.Contains("pos=(0.00, -4.00, 0.00) scale=(0.50, 0.50, 1.00)", Shown(Until(output, "wait 1.1"), "Play"));
		Assert.EndsWith("pos=(-3.00, -1.80, 0.00)", Shown(output, "Rate"));
		Assert.Contains("pos=(3.00, -1.80, 0.00) sprite=SoundOn", Shown(output, "Sound"));
	}

	[Fact]
	public void M2_PlayFadesTheButtonsSetsTheIntroRunningAndLoadsScene1()
	{
		// After the Play click, Ready plays LetGo by 0.8 s and Play and Rate are fully transparent
		// by 1.55 s. Scene1 is loaded with a Player-tagged hero by 1.85 s.
		var output = Play("click Play", "wait 0.8", "show Ready", "wait 0.75", "show Play", "show Rate", "wait 0.3", "show Player");
		Assert.Contains("anim=LetGo", Shown(output, "Ready"));
		Assert.Contains("color=(1.00, 1.00, 1.00, 0.00)", Shown(output, "Play"));
		Assert.Contains("color=(1.00, 1.00, 1.00, 0.00)", Shown(output, "Rate"));
		Assert.Contains("scene: Scene1", output);
		Assert.Contains("tag=Player", Shown(output, "Player"));
	}

	[Fact]
	public void M3_IntroWalksTheChildrenRunsTheHeroAndLoadsPlay1WhenUnseen()
	{
		// Nhanhcmnl raises Runner0 from speed 0.6 to 2 and briefly shows Ready1 at (-6, -1.1).
		// Calling letgo hides Ready0 and runs Ready. "seen Ready off" then makes it unseen, which
		// loads Play1.
		var output = Play("show Runner0", "call Ready Nhanhcmnl", "wait 0.6", "show Ready1", "wait 1.6", "show Ready1", "show Runner0", "show Runner",
			"call Ready letgo", "show Ready0", "wait 0.5", "show Ready", "seen Ready off", "wait 0.05", "show Player");
		Assert.Contains("speed=0.6", Shown(Until(output, "call Ready Nhanhcmnl"), "Runner0"));
		Assert.Contains("active pos=(-6.00, -1.10, 0.00) scale=(0.50, 0.50, 1.00)", Shown(Until(output, "wait 1.6"), "Ready1"));
		Assert.Contains("inactive", Shown(output, "Ready1"));
		Assert.Contains("speed=2", Shown(output, "Runner0"));
		Assert.True(X(Shown(output, "Runner")) < 8);
		Assert.Contains("inactive", Shown(output, "Ready0"));
		Assert.Contains("pos=(-4.50, -2.10, 0.00) anim=Run", Shown(output, "Ready"));
		Assert.Contains("scene: Play1", output);
	}

	[Fact]
	public void M4_SoundSettingLastsToTheNextRunAndSilencesTheGame()
	{
		// The three runs share one prefs file. The first turns sound off, the second checks that
		// it stays off everywhere, and the third turns it back on.
		var prefs = Path.GetTempFileName();
		var output = PlayWith(prefs, "click Sound", "wait 0.6", "show Sound");
		Assert.Contains("sprite=SoundOff audio=off", Shown(output, "Sound"));
		// Even firing, jumping and Rate2, whose click prints "sound: press" in M5, must print no
		// sound line here.
		output = PlayWith(prefs, "show Sound", "click Rate2", "load Scene1", "show Camera", "call Player PlayerFire", "wait 0.1", "show Bom(Clone)", "press Jump");
		Assert.Contains("sprite=SoundOff audio=off", Shown(output, "Sound"));
		Assert.Contains("audio=off", Shown(output, "Camera"));
		Assert.Contains("tag=Dan", Shown(output, "Bom(Clone)"));
		Assert.DoesNotContain("sound:", output);
		output = PlayWith(prefs, "click Sound", "wait 0.6", "show Sound", "load Scene1", "show Camera");
		Assert.Contains("sprite=SoundOn audio=on", Shown(output, "Sound"));
		Assert.Contains("audio=on", Shown(output, "Camera"));
	}

	[Fact]
	public void M5_RateButtonsOpenTheStorePageAfterTheWobble()
	{
		// Rate tilts to 10 then 350 degrees. No page opens during the first 0.9 s, and by 1.05 s
		// its store page has opened.
		var output = Play("click Rate", "wait 0.05", "show Rate1", "show Rate", "wait 0.05", "show Rate2", "show Rate", "wait 0.2", "wait 0.6", "show Rate1", "wait 0.15", "click Rate2", "wait 0.65", "click Rate1");
		Assert.Contains("rot=(0.00, 0.00, 10.00)", Shown(Until(output, "show Rate2"), "Rate"));
		Assert.Contains("rot=(0.00, 0.00, 350.00)", Shown(Until(output, "wait 0.2"), "Rate"));
		Assert.DoesNotContain("OpenURL", Until(output, "wait 0.15"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.sidegame", After(output, "wait 0.15"));
		Assert.Contains("sound: press", After(output, "click Rate2"));
		// Rate2 plays the press sound and opens the same page after 0.65 s, while Rate1 opens a
		// different page.
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.sidegame", After(output, "wait 0.65"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.metaslug.minigame", After(output, "click Rate1"));
	}

	[Fact]
	public void M6_ShareBuildsTheSendIntentAndStartsTheChooser()
	{
		// After Share wobbles, by 1.1 s the send intent is built with the store link as its text
		// and handed to a chooser.
		var output = Play("click Share", "wait 0.3", "show Share", "wait 0.8");
		Assert.Contains("rot=", Shown(output, "Share"));
		var shared = After(output, "wait 0.8");
		Assert.Contains("Android: android.content.Intent.setAction(\"ACTION_SEND\")", shared);
		Assert.Contains("Android: android.content.Intent.putExtra(\"EXTRA_TEXT\", \"https://play.google.com/store/apps/details?id=com.example.sidegame\")", shared);
		Assert.Contains("Android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent.createChooser)", shared);
	}

	[Fact]
	public void M7_EscapeOnTheMenuExitsThroughTheSdk()
	{
		// Escape on the menu exits through the SDK and quits. The run then ends before "show Play"
		// is even echoed.
		var output = Play("key Escape", "show Play");
		Assert.Contains("Dummy exit App\nApplication.Quit", output);
		Assert.DoesNotContain("> show Play", output);
	}
}
