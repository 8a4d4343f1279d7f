/*
 * Tests the hall scene's scripts by building their objects, tapping them and running frames, then
 * asserting on what changed. The checks cover AppController's static fields, the Android calls and
 * requested levels that Host records, the labels drawn, and collider and active flags. Static
 * state lives on from test to test, so each test sets the fields it relies on before building
 * objects or calling Frame.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class HallTests : Scene
{
	// A hall button with its lock icon as child 0.
	static GameObject Button(string name, float x, out GameObject padlock)
	{
		GameObject button = Obj(name, x, 0);
		padlock = new GameObject("Lock");
		padlock.transform.parent = button.transform;
		return button;
	}

	[Fact]
	public void H1_LockedTask()
	{
		// The bubble's label should then say 300 − 120 = 180 more points are needed, as the last
		// assert checks.
		AppController.totalscore = 120;
		GameObject bubble = Obj("BlueEmpty", 0, 4, false), button = Button("Task", -3, out GameObject padlock);
		padlock.SetActive(false);
		Add<OpenTask>(button, t => { t.score = 300; t.blueempty = bubble; });
		Host.Frame();
		Assert.True(padlock.activeSelf);
		Assert.Empty(Host.labels);
		Tap(button);
		// Tap runs exactly one frame, so the sound call and the label both come from that frame's
		// Update and OnGUI.
		Assert.Equal(new[] { "playSound(1, false)" }, Host.calls);
		Assert.True(bubble.activeSelf && AppController.taskking);
		Assert.Contains(" 180\n\nmore points", Host.labels[0].text);
	}

	[Fact]
	public void H2_OpenTask()
	{
		AppController.totalscore = 300;
		GameObject task = Obj("Task", 4, 4), cross = Obj("Cross", 4, 5);
		cross.transform.parent = task.transform;
		Add<CrossButton>(cross, c => c.parent = task);
		GameObject button = Button("Open", -3, out GameObject padlock);
		Add<OpenTask>(button, t => { t.score = 300; t.task = task; });
		Host.Frame();
		Assert.False(padlock.activeSelf);
		Tap(button);
		Assert.Equal(new[] { "playSound(1, false)" }, Host.calls);
		Assert.True(AppController.taskopen);
		GameObject copy = GameObject.Find("Task(Clone)");
		// The opened copy sits at the origin, although its template was built at (4, 4).
		Assert.Equal(new Vector3(0, 0, 0), copy.transform.position);
		// The task's own close button closes the copy.
		Tap(copy.transform.GetChild(0).gameObject);
		Assert.Null(GameObject.Find("Task(Clone)"));
		// Instantiate points the copied CrossButton's parent field at the copy, so the close
		// button destroys only the copy and the template stays.
		Assert.NotNull(GameObject.Find("Task"));
		Assert.False(AppController.taskopen);
	}

	[Fact]
	public void H3_TaskCheck()
	{
		GameObject button = Obj("Task");
		Add<TaskCheck>(Obj("Check", 5, 5), t => t.colls = new[] { button });
		AppController.taskking = true;
		Host.Frame();
		Assert.False(button.collider2D.enabled);
		// TaskCheck keeps the listed colliders off while taskking or taskopen is set, and turns
		// them back on once both are clear.
		AppController.taskking = false;
		Host.Frame();
		Assert.True(button.collider2D.enabled);
		AppController.taskopen = true;
		Host.Frame();
		Assert.False(button.collider2D.enabled);
	}

	[Fact]
	public void H4_Locking()
	{
		// The locked button needs 500 − 320 = 180 more points. The open one needs 300, which 320
		// already covers, so its padlock is hidden from the first frame.
		AppController.totalscore = 320;
		GameObject bubble = Obj("BlueEmpty", 0, 4, false), other = Obj("Other", 5, 0);
		GameObject locked = Button("Locked", -3, out GameObject padlock), open = Button("Open", 3, out GameObject gone);
		Add<Locking>(locked, l => { l.requiredScore = 500; l.blueempty = bubble; l.colls = new[] { other }; });
		Add<Locking>(open, l => { l.requiredScore = 300; l.blueempty = bubble; l.unlockpos = new Vector2(200, 80); });
		Host.Frame();
		Assert.True(padlock.activeSelf);
		Assert.False(gone.activeSelf);
		Tap(locked);
		Assert.Equal(new[] { "playSound(0, false)" }, Host.calls);
		Assert.True(bubble.activeSelf);
		Assert.False(other.collider2D.enabled || locked.collider2D.enabled);
		Assert.Contains(" 180\n\nmore points", Host.labels[0].text);
		Tap(open);
		Assert.Contains(Host.labels, l => l.text.Contains("Its already UnLocked") && l.position.x == 200);
	}

	[Fact]
	public void H5_UnlockButton()
	{
		GameObject blue = Obj("Blue", 0, 4, false), scores = Obj("Scores", 3, 4, false), button = Obj("Unlock");
		Add<UnlockButton>(button, u => { u.blue = blue; u.scores = scores; });
		Host.Frame();
		Assert.True(scores.activeSelf);
		Tap(button);
		Assert.False(button.collider2D.enabled || scores.activeSelf);
		Assert.True(blue.activeSelf);
	}

	[Fact]
	public void H6_CloseTask()
	{
		GameObject task = Obj("Task", 5, 5), cross = Obj("Cross");
		Add<CrossButton>(cross, c => c.parent = task);
		AppController.allintray = 4;
		AppController.third = AppController.taskopen = AppController.taskking = true;
		cross.SendMessage("FromHere");
		// Destroy takes effect only at the end of a frame, so the task disappears from Find only
		// after this Frame.
		Host.Frame();
		Assert.Null(GameObject.Find("Task"));
		Assert.Equal(0, AppController.allintray);
		Assert.False(AppController.third || AppController.taskopen);
		// FromHere leaves taskking set; the tap below clears it, and clears tree too.
		Assert.True(AppController.taskking);
		cross.SendMessage("SoundStart");
		Assert.True(Playing(cross));
		AppController.tree = 2;
		Tap(cross);
		Assert.Equal(0, AppController.tree);
		Assert.False(AppController.taskking);

		Add<DoctorChecking>(Obj("Doctor", -5, 5), d => d.scene = 3);
		Host.Frame();
		// DoctorChecking asks for its level only once taskopen is set.
		Assert.Empty(Host.levels);
		AppController.taskopen = true;
		Host.Frame();
		Assert.Equal(new[] { 3 }, Host.levels);
	}

	[Fact]
	public void H7_Home()
	{
		// The stub's interstitial cache is static and outlives earlier tests, so it is emptied
		// first; the assert below then proves that the second tap cached it.
		Chartboost.showInterstitial(CBLocation.GameLoopEnd);
		GameObject home = Obj("Home"), other = Obj("Other", 3, 0);
		Add<HomeButton>(home, h => { h.scene = 2; h.colliders = new[] { other }; });
		AppController.score = 50;
		AppController.timer = 20;
		AppController.tab = 3;
		AppController.taskking = AppController.chartBoostShow = true;
		Tap(home);
		Assert.Empty(Host.calls);
		Assert.Equal(50, AppController.score);
		AppController.chartBoostShow = false;
		Tap(home);
		Assert.Equal(new[] { "playSound(0, false)" }, Host.calls);
		Assert.Equal((0, 100f, 0), (AppController.score, AppController.timer, AppController.tab));
		Assert.False(AppController.taskking || home.renderer.enabled || home.collider2D.enabled || other.collider2D.enabled);
		Assert.True(Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
		// At 0.02 s a frame, the level is asked for only in the 25th frame after the tap, 0.5 s
		// later; 24 frames fall just short.
		Host.Frame(24);
		Assert.Empty(Host.levels);
		Host.Frame();
		Assert.Equal(new[] { 2 }, Host.levels);
	}

	[Fact]
	public void A1_MainMenuAd()
	{
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		GameObject home = Obj("Home");
		Add<HomeButton>(home, h => h.scene = 1);
		Tap(home);
		Host.Frame(25);
		Assert.Equal(new[] { 1 }, Host.levels);
		Assert.True(AppController.chartBoostMainMenu);
		// Clear empties the scene, as a level change does, but AppController's statics and the ad
		// cache carry over to the new AppController.
		Host.Clear();
		Add<AppController>(Obj("AppController"));
		Host.Frame();
		Assert.False(AppController.chartBoostMainMenu || Chartboost.hasInterstitial(CBLocation.MainMenu));
	}

	[Fact]
	public void H8_SceneHelpers()
	{
		GameObject a = Obj("A", 3, 0), b = Obj("B", -3, 0), blue = Obj("Blue", 0, 4, false), lamp = Obj("Lamp", 0, -4, false);
		GameObject box = Obj("Box", 5, 5, false), helper = Obj("Helper", 6, 6), hall = Obj("Hall", 7, 7), come = Obj("ScoreScreen", -5, 5);
		Add<BoxColls>(box, s => s.colls = new[] { a });
		Add<CollidersActive>(helper, s => s.colliders = new[] { a, b });
		Add<Hall>(hall, s => s.anims = new[] { lamp });
		Add<ScoreScreenCome>(come, s => { s.colls = new[] { b }; s.blue = blue; });
		// SetActive sends OnEnable and OnDisable at once, so these asserts need no Frame.
		box.SetActive(true);
		Assert.False(a.collider2D.enabled);
		box.SetActive(false);
		Assert.True(a.collider2D.enabled);
		a.collider2D.enabled = b.collider2D.enabled = false;
		helper.SendMessage("ActiveColliders");
		Assert.True(a.collider2D.enabled && b.collider2D.enabled);
		hall.SendMessage("Challo");
		Assert.True(lamp.activeSelf);
		Host.Frame();
		Assert.True(Playing(come));
		come.SendMessage("ComeIn");
		Assert.True(blue.activeSelf);
		Assert.False(b.collider2D.enabled);
	}
}
