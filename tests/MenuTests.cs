/*
 * Exercises the menu scripts. Each test builds scene pieces with the Scene helpers and runs frames
 * on Host, then asserts on AppController's statics and on what Host records: loaded levels, calls,
 * opened URLs and the quit flag.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void M1_Splash()
	{
		GameObject splash = Obj("Loading");
		Add<Loading>(splash);
		splash.SendMessage("Load");
		// Load runs at once through SendMessage, so level 1 is recorded with no frame run.
		Assert.Equal(new[] { 1 }, Host.levels);
	}

	[Fact]
	public void M2_SavedScores()
	{
		Add<ScoringSave>(Obj("Save"));
		Host.Frame();
		// After one frame the script has written both keys.
		Assert.True(PlayerPrefs.HasKey("HighScore") && PlayerPrefs.HasKey("totalscore"));
		PlayerPrefs.SetInt("HighScore", 40);
		PlayerPrefs.SetInt("totalscore", 90);
		Add<ScoringSave>(Obj("Save"));
		Host.Frame();
		// A second script reads the saved 40 and 90 back into the statics on its first frame.
		Assert.Equal((40, 90), (AppController.highscore, AppController.totalscore));
	}

	[Fact]
	public void M3_Sound()
	{
		AppController.volume = false;
		GameObject icon = Obj("Sound");
		Add<Sound>(icon);
		Host.Frame();
		// With volume off at start, the icon's sprite is hidden after the first frame.
		Assert.False(icon.renderer.enabled);
		// Only a touch that begins on the icon is a tap.
		Touch(TouchPhase.Ended, 0, 0);
		Assert.False(AppController.volume);
		Tap(icon);
		Assert.True(AppController.volume && icon.renderer.enabled);
		Tap(icon);
		Assert.False(AppController.volume || icon.renderer.enabled);
		// Two taps record a single click sound, from the tap that turns volume on.
		Assert.Equal(new[] { "playSound(0, false)" }, Host.calls);
	}

	[Fact]
	public void M4_Music()
	{
		// The source sits at (3, 3), so taps on the icon at the origin miss it.
		GameObject icon = Obj("Music"), source = Obj("SoundInGamePlay", 3, 3);
		Add<Music>(icon);
		Add<SoundHanddling>(source);
		Host.Frame();
		// Music is on at launch, so both sounds play after the first frame.
		Assert.True(icon.renderer.enabled && Playing(icon) && Playing(source));
		Tap(icon);
		Assert.False(AppController.music || icon.renderer.enabled || Playing(icon));
		Tap(icon);
		Assert.True(AppController.music && icon.renderer.enabled && Playing(icon));
	}

	[Fact]
	public void M5_Play()
	{
		GameObject button = Obj("Play"), other = Obj("MoreFun", 3, 0);
		Add<Play>(button, p => { p.scene = 2; p.coll = new[] { other }; });
		Tap(button);
		Assert.Equal(new[] { "playSound(0, false)" }, Host.calls);
		// The tap also turns off the colliders listed in coll, so no other button can be tapped
		// during the wait.
		Assert.False(button.renderer.enabled || button.collider2D.enabled || other.collider2D.enabled);
		Host.Frame(24);
		Assert.Empty(Host.levels);
		// The scene loads on the 25th frame after the tap, not before.
		Host.Frame();
		Assert.Equal(new[] { 2 }, Host.levels);
	}

	[Fact]
	public void M6_MoreGames()
	{
		GameObject button = Obj("MoreFun");
		Add<MoreFun>(button);
		Tap(button);
		Assert.Equal(new[] { "playSound(0, false)", "generateGAEvent(UX, touch, MoreGames, null)" }, Host.calls);
		Assert.Equal(new[] { "market://search?q=pub:Example+Games+Studio" }, Host.urls);
	}

	[Fact]
	public void M7_BackKey()
	{
		// The screen is 4:3, yet after the key the camera's aspect is expected to be 16:9.
		Host.SetScreen(1024, 768);
		GameObject rateUs = Obj("RateUs", 0, 0, false);
		Add<multiRez>(Obj("MainMenu"), m => m.rateUs = rateUs);
		AppController.chartBoostShow = true;
		// While the show flag is set, the key keeps the screen awake but leaves the rate dialog
		// hidden.
		Escape();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(16f / 9, Camera.main.aspect);
		Assert.False(rateUs.activeSelf);
		AppController.chartBoostShow = false;
		// Not yet rated, the key shows the rate dialog instead of quitting; once alreadyRated is 1
		// it quits.
		Escape();
		Assert.True(rateUs.activeSelf);
		Assert.False(Host.quit);
		AppController.alreadyRated = 1;
		Escape();
		Assert.True(Host.quit);

		Add<multiRez>(Obj("Hall"), m => m.scene = 2);
		AppController.allintray = 3;
		AppController.taskopen = AppController.first = true;
		// Held over two frames, the key loads the scene once.
		Escape(2);
		// Besides loading scene 2, the key resets the tray count and both flags.
		Assert.Equal(0, AppController.allintray);
		Assert.False(AppController.taskopen || AppController.first);
		Assert.Equal(new[] { 2 }, Host.levels);
	}

	[Fact]
	public void M7_Quit()
	{
		Obj("SoundInGamePlay", 3, 3);
		GameObject dialog = Obj("CloseDialog");
		Add<Quit>(Obj("Quit", 5, 5));
		Add<CloseDialog>(dialog);
		// One frame with the Quit script removes the object named SoundInGamePlay.
		Host.Frame();
		Assert.Null(GameObject.Find("SoundInGamePlay"));
		Assert.False(Host.quit);
		Escape();
		Assert.True(Host.quit);
		Host.quit = false;
		Tap(dialog);
		Assert.True(Host.quit);
	}

	// The key pressed, held for frames, then released.
	static void Escape(int frames = 1)
	{
		for (int i = 0; i < frames; i++)
		{
			Host.HoldKey(KeyCode.Escape);
			Host.Frame();
		}
		Host.Frame();
	}
}
