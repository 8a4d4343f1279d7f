/*
 * Covers the end-of-round scripts: adding the score to the high and total scores, placing the
 * score labels for the screen size, choosing the losing face and picking a win animation.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScoreScreenTests : Scene
{
	[Fact]
	public void S1_PlayersPrefs()
	{
		AppController.score = 30;
		AppController.highscore = 20;
		AppController.totalscore = 100;
		// On its first frame each run adds score to the saved total and keeps the higher of score
		// and high score: 100 + 30 + 10 = 140, with a high of 30.
		Add<PlayersPrefs>(Obj("Prefs"), p => p.a = 50);
		Host.Frame();
		AppController.score = 10;
		Add<PlayersPrefs>(Obj("Prefs"), p => p.a = 50);
		Host.Frame();
		AppController.highscore = AppController.totalscore = 0;
		Add<ScoringSave>(Obj("Save"));
		Host.Frame();
		Assert.Equal((30, 140), (AppController.highscore, AppController.totalscore));
		Add<PlayersPrefs>(Obj("Prefs"), p => p.a = 0);
		Host.Frame();
		// This run leaves the score at 0 and the saved total at 140.
		Assert.Equal(0, AppController.score);
		Assert.Equal(140, PlayerPrefs.GetInt("totalscore"));
	}

	[Fact]
	public void S2_Labels()
	{
		Host.SetScreen(1920, 1080);
		AppController.score = 42;
		AppController.highscore = 60;
		AppController.totalscore = 300;
		Add<Score>(Obj("Score"), s => { s.fontSize = 40; s.ScorePos = new Vector2(100, 50); });
		Add<FinalScore>(Obj("FinalScore"), s => { s.fontSize = 40; s.ScorePos = new Vector2(200, 100); });
		Add<HighScore>(Obj("HighScore"), s => { s.fontSize = 40; s.ScorePos = new Vector2(300, 150); });
		Add<TotalScore>(Obj("TotalScore"), s => { s.fontSize = 40; s.ScorePos = new Vector2(400, 200); });
		Host.Frame();
		// At 1920x1080 each position and font size is scaled by 1.5: (100, 50) becomes (150, 75)
		// and 40 becomes 60. Only the Score label has a leading space.
		Assert.Equal(new[]
		{
			(" 42", new Rect(150, 75, 0, 0), 60),
			("42", new Rect(300, 150, 0, 0), 60),
			("60", new Rect(450, 225, 0, 0), 60),
			("300", new Rect(600, 300, 0, 0), 60)
		}, Host.labels);
	}

	[Fact]
	public void S3_LoseSprite()
	{
		Sprite lose = new Sprite();
		GameObject face = Obj("Face");
		Add<LoseSprite>(face, l => l.lose = lose);
		Host.Frame();
		AppController.score = 5;
		Add<LoseSprite>(Obj("Winner"), l => l.lose = lose);
		Host.Frame();
		// With a score of 0 at launch the face gets the losing sprite; with a score of 5 the
		// sprite stays unset.
		Assert.Same(lose, face.GetComponent<SpriteRenderer>().sprite);
		Assert.Null(GameObject.Find("Winner").GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void S4_WinningAnimation()
	{
		GameObject face = Obj("Win");
		face.AddComponent<Animator>();
		Add<WinningAnimation>(face);
		Host.Frame(5);
		// Five frames fire one of three Play triggers, and Again makes it pick once more.
		Assert.Matches("^Win.Play[123]$", Host.triggers.Single());
		face.SendMessage("Again");
		Host.Frame(5);
		Assert.Equal(2, Host.triggers.Count);
	}
}
