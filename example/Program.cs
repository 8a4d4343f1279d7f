using System;
using UnityEngine;

/// <summary>
/// The host's part for one round: builds each level's objects as its scene holds them, runs
/// frames, gives the touches, and prints what the game did.
/// </summary>
static class Program
{
	static void Main()
	{
		// Level 1, the main menu: a tap on Play asks for level 2 half a second later.
		Level(1);
		Add<ScoringSave>(Obj("ScoringSave", 0, 0));
		Add<AppController>(Obj("AppController", 0, 0));
		Add<Sound>(Obj("Sound", -6, 4));
		Add<Music>(Obj("Music", -4, 4));
		GameObject play = Obj("Play", 0, -2);
		Add<Play>(play, p => p.scene = 2);
		Tap(play);
		Host.Frame(25);

		// Level 2, the tray task: seven items dragged onto the tray, with the heart and the score.
		Level(Host.levels[0]);
		GameObject tray = Obj("Tray", 5, 0), blue = Obj("Blue", 0, 4);
		blue.SetActive(false);
		Add<Heart>(Obj("Heart", -2.13f, 4.5f));
		Add<Score>(Obj("Score", 7, 4.5f), s => { s.fontSize = 40; s.ScorePos = new Vector2(1100, 40); });
		for (int i = 0; i < 7; i++)
		{
			GameObject item = Obj("Item" + i, -7 + 1.5f * i, -3);
			item.layer = 8;
			Add<DragToTray>(item, d => { d.myBucket = tray; d.blue = blue; d.layer = 1 << 8; });
			Tap(item);
			Touch(TouchPhase.Moved, tray);
			Touch(TouchPhase.Ended, tray);
		}
		Host.Frame();
		Console.WriteLine("score " + AppController.score + ", timer " + AppController.timer.ToString("0.00"));

		// Level 4, the score screen.
		Level(4);
		Add<PlayersPrefs>(Obj("PlayersPrefs", 0, 0), p => p.a = 50);
		Add<FinalScore>(Obj("FinalScore", 0, 0), s => { s.fontSize = 60; s.ScorePos = new Vector2(600, 200); });
		Add<HighScore>(Obj("HighScore", 0, 0), s => { s.fontSize = 40; s.ScorePos = new Vector2(600, 350); });
		Add<TotalScore>(Obj("TotalScore", 0, 0), s => { s.fontSize = 40; s.ScorePos = new Vector2(600, 450); });
		Host.Frame();
		Print();
	}

	// Prints what the last level did, then lays out the next one with its camera.
	static void Level(int level)
	{
		Print();
		Host.Clear();
		Console.WriteLine("level " + level);
		new GameObject("Main Camera").AddComponent<Camera>();
	}

	static void Print()
	{
		Host.levels.ForEach(l => Console.WriteLine("  level asked for: " + l));
		Host.calls.ForEach(c => Console.WriteLine("  android: " + c));
		Host.labels.ForEach(l => Console.WriteLine("  label at (" + l.position.x + ", " + l.position.y + "): \"" + l.text + "\""));
		Host.levels.Clear();
		Host.calls.Clear();
	}

	static GameObject Obj(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<BoxCollider2D>();
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<AudioSource>();
		return o;
	}

	// A script whose fields are set before its Awake, as a scene loads it.
	static void Add<T>(GameObject o, Action<T> set = null) where T : MonoBehaviour, new()
	{
		o.SetActive(false);
		T s = o.AddComponent<T>();
		if (set != null)
		{
			set(s);
		}
		o.SetActive(true);
	}

	static void Touch(TouchPhase phase, GameObject at)
	{
		Host.SetTouch(phase, Camera.main.WorldToScreenPoint(at.transform.position));
		Host.Frame();
	}

	static void Tap(GameObject at)
	{
		Touch(TouchPhase.Began, at);
	}
}
