/*
 * Checks the in-round clock scripts and the doctor's visits by running frames and reading
 * AppController's timer and flags, Host's labels and levels, and which objects are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Scene
{
	[Fact]
	public void R1_Heart()
	{
		GameObject heart = Obj("Heart", -2.13f, 4);
		Add<Heart>(heart);
		Host.Frame(50);
		// Fifty frames drain the timer from 100 to 99, 0.02 per frame, and the heart moves right
		// with it: x = -2.13 + 99 / 200 × 2.67 ≈ -0.808.
		Assert.Equal(99, AppController.timer, 3);
		Assert.Equal(-2.13f + 99 / 200f * 2.67f, heart.transform.position.x, 3);
		// The drain stops at 0.
		AppController.timer = 0.01f;
		Host.Frame(3);
		// From 0.01 the first frame reaches -0.01, and the next two change nothing.
		Assert.Equal(-0.01f, AppController.timer, 3);
	}

	[Fact]
	public void R2_Timer()
	{
		Add<Timer>(Obj("Timer"), t => { t.timer = 7.95f; t.timerPosition = new Vector2(640, 20); });
		Host.Frame();
		// 7.95 shows as 07, whole seconds in two digits; after 400 more frames it reads 00 and
		// timeover is set.
		Assert.Equal("07", Host.labels.Single().text);
		Assert.False(AppController.timeover);
		Host.Frame(400);
		Assert.Equal("00", Host.labels.Single().text);
		Assert.True(AppController.timeover);
	}

	[Fact]
	public void R3_TimerInMin()
	{
		TimerInMin timer = Add<TimerInMin>(Obj("Timer"), t => t.timer = 125.45f);
		Host.Frame();
		// 125 seconds show as 02:05; once the time runs out, level 4 loads.
		Assert.Equal("02:05", Host.labels.Single().text);
		Assert.Empty(Host.levels);
		timer.timer = 0.01f;
		Host.Frame();
		Assert.Equal(4, Host.levels.Single());
	}

	[Fact]
	public void R4_Doctor()
	{
		GameObject[] doctors = { Obj("Doctor1", -3, 0, false), Obj("Doctor2", 3, 0, false) };
		GameObject room = Obj("Room", 5, 5), game = Obj("GameOver", 0, 4, false);
		Doctor doctor = Add<Doctor>(room, d => d.doctor = doctors);
		foreach (GameObject o in doctors)
		{
			Add<OnDoctor>(o, d => { d.parent = room; d.game = game; });
		}
		// No doctor appears in the first 740 frames; by frame 1050 exactly one has come and the
		// room's sound plays.
		Host.Frame(740);
		Assert.DoesNotContain(doctors, o => o.activeSelf);
		Host.Frame(310);
		GameObject came = doctors.Single(o => o.activeSelf);
		Assert.True(Playing(room));
		came.SendMessage("DoctorAaya");
		// While a doctor is in, the Doctor script is off; DoctorGya turns it back on, so the cycle
		// repeats.
		Assert.False(doctor.enabled);
		came.SendMessage("Gameover");
		Assert.True(game.activeSelf && Playing(came));
		came.SendMessage("Notgameover");
		Assert.False(game.activeSelf);
		came.SendMessage("DoctorGya");
		Assert.False(came.activeSelf);
		Assert.True(doctor.enabled);
		Host.Frame(740);
		Assert.DoesNotContain(doctors, o => o.activeSelf);
		Host.Frame(310);
		Assert.Contains(doctors, o => o.activeSelf);
	}
}
