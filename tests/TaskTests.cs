/*
 * Plays each mini task to its end. Pieces are built in rows and dragged or tapped onto their
 * targets through the Scene helpers. Each test ends with Scored, which checks the task's points,
 * the timer bonus and that the shared happy face is shown. Each keeps the score at 0 until the
 * last piece, so a task that scores early fails. Several tests first try a wrong move and check
 * that it changes nothing.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TaskTests : Scene
{
	/// <summary>
	/// Hidden at start; the task scripts show it on completion, and Scored checks that.
	/// </summary>
	readonly GameObject blue = Obj("Blue", 0, 4.5f, false);

	// Pieces in a row at y, with their own scripts set by set.
	static GameObject[] Row<T>(int count, float y, Action<T, int> set) where T : MonoBehaviour, new()
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Pieces sit 1.5 apart from x = -7 on the drag layer; Spots uses the same spacing, so
			// piece i lines up in x with target i.
			row[i] = Item(typeof(T).Name + i, -7 + 1.5f * i, y);
			int n = i;
			Add<T>(row[i], s => set(s, n));
		}
		return row;
	}

	// Plays each piece in turn; only the last completes the task.
	static void Each(GameObject[] pieces, Action<GameObject> play)
	{
		foreach (GameObject piece in pieces)
		{
			Assert.Equal(0, AppController.score);
			play(piece);
		}
	}

	// Targets in a row at y, hidden or shown.
	static GameObject[] Spots(int count, float y, bool shown = true)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			row[i] = Obj("Spot" + i, -7 + 1.5f * i, y);
			row[i].renderer.enabled = shown;
		}
		return row;
	}

	[Fact]
	public void T1_Tray()
	{
		GameObject tray = Obj("Tray", 6, 0);
		tray.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		GameObject[] items = Row<DragToTray>(7, -3, (d, i) => { d.myBucket = tray; d.blue = blue; d.layer = 1 << 8; });
		// Dropped off the tray, an item returns to where the drag began and counts nothing.
		Drag(items[0], 0, 2);
		Assert.Equal(new Vector3(-7, -3, 0), items[0].transform.position);
		Assert.Equal(0, AppController.allintray);
		Each(items, item => Drag(item, tray));
		Assert.False(items[6].activeSelf);
		// Once all seven items are in, the tray's alpha is set to 255 and the last item is hidden.
		Assert.Equal(255, tray.GetComponent<SpriteRenderer>().color.a);
		Scored(36, 150 / 7.8f, blue);
	}

	[Fact]
	public void T2_Fish()
	{
		GameObject[] slots = Spots(4, 3);
		GameObject[] fish = Row<FishDrag>(4, -3, (f, i) => { f.myBucket = slots[i]; f.blue = blue; f.layer = 1 << 8; });
		Drag(fish[0], slots[0]);
		// A fish dropped on its slot hides the slot and takes its position.
		Assert.False(slots[0].activeSelf);
		// A fish in its slot cannot be grabbed again.
		Drag(fish[0], 0, -1);
		Assert.Equal(slots[0].transform.position, fish[0].transform.position);
		Each(fish.Skip(1).ToArray(), f => Drag(f, slots[Array.IndexOf(fish, f)]));
		Scored(15, 150 / 19.5f, blue);
	}

	[Fact]
	public void T3_Dialling()
	{
		GameObject[] keys = Spots(12, 0), digits = Spots(11, 3);
		for (int i = 0; i < 11; i++)
		{
			digits[i].SetActive(false);
			keys[i + 1].collider2D.enabled = false;
			// Only key 0 starts with a collider, and each key is given its digit and the next key,
			// so the keys must go in order.
			Add<Dialling>(keys[i], d => { d.mynumber = digits[i]; d.nextcollider = keys[i + 1]; d.blue = blue; });
		}
		// Key 1 cannot be touched out of turn, so the dial count stays 0.
		Tap(keys[1]);
		Assert.Equal(0, AppController.numberdial);
		Each(keys.Take(11).ToArray(), Tap);
		Assert.True(digits.All(d => d.activeSelf));
		// Tapping a key turns its own collider off, so key 10 ends disabled; key 11 is never used.
		Assert.False(keys[10].collider2D.enabled);
		Scored(52, 150 / 5.2f, blue);
	}

	[Fact]
	public void T4_Arm()
	{
		GameObject arm = Obj("Arm", 6, 0);
		Each(Row<Arm>(6, -3, (a, i) => { a.myBucket = arm; a.blue = blue; a.layer = 1 << 8; }), piece => Drag(piece, arm));
		// 19.23077 is 150 / 7.8, the same bonus as the tray.
		Scored(32, 19.23077f, blue);
	}

	// Drags the tool over each spot in turn.
	static void Sweep(GameObject tool, GameObject[] spots)
	{
		Tap(tool);
		Each(spots, spot => Touch(TouchPhase.Moved, spot.transform.position.x, spot.transform.position.y));
	}

	[Fact]
	public void T5_Spots()
	{
		GameObject[] spots = Spots(6, 2, false);
		GameObject bandage = Item("Bandage", 0, -3);
		Add<EyeBro>(bandage, e => { e.myBucket = spots; e.blue = blue; e.layer = 1 << 8; });
		// A spot already shown is not counted twice.
		Sweep(bandage, new[] { spots[0], spots[1], spots[0] });
		// Sweep taps the bandage and then moves the touch over the spots; passing spots[0] again
		// leaves the count at 2.
		Assert.Equal(2, AppController.armbandage);
		// Released, the bandage no longer follows a touch elsewhere.
		Touch(TouchPhase.Ended, -7, 2);
		// (-4, 2) is spot 2, yet a touch that begins there after the release is not counted.
		Touch(TouchPhase.Began, -4, 2);
		Assert.Equal(2, AppController.armbandage);
		Sweep(bandage, spots);
		Assert.True(spots.All(s => s.renderer.enabled));
		Scored(14, 150 / 26f, blue);
	}

	[Fact]
	public void T6_Nails()
	{
		GameObject[] nails = Spots(10, 2, false);
		GameObject brush = Item("Brush", 0, -3);
		Add<NailPolish>(brush, n => { n.myBucket = nails; n.blue = blue; n.layer = 1 << 8; });
		// Released, the brush no longer follows a touch elsewhere.
		Tap(brush);
		Touch(TouchPhase.Ended, -7, 2);
		Touch(TouchPhase.Began, -4, 2);
		// After this sequence the count is 1, so the touch that begins on nail 2 added nothing.
		Assert.Equal(1, AppController.nailpol);
		Sweep(brush, nails);
		Assert.True(nails.All(s => s.renderer.enabled));
		Scored(18, 150 / 19.5f, blue);
	}

	[Fact]
	public void T7_Xray()
	{
		GameObject[] parts = Spots(3, 3), targets = Spots(3, 0);
		for (int i = 0; i < 3; i++)
		{
			parts[i].SetActive(false);
			Add<Xray>(targets[i], x => { x.mypart = parts[i]; x.blue = blue; });
			// Each tap shows its part and hides the tapped target.
			Tap(targets[i]);
		}
		Assert.True(parts.All(p => p.activeSelf));
		Assert.DoesNotContain(targets, t => t.activeSelf);
		Scored(14, 150 / 39f, blue);
	}

	[Fact]
	public void T8_Tablets()
	{
		GameObject bucket = Obj("Bucket", 6, 0);
		Each(Row<Tablets>(9, -3, (t, i) => { t.myBucket = bucket; t.blue = blue; t.layer = 1 << 8; }), tablet => Drag(tablet, bucket));
		Scored(28, 150 / 9.75f, blue);
	}

	[Fact]
	public void T9_Injection()
	{
		GameObject[] blood = Spots(3, 3);
		GameObject syringe = Obj("Syringe", 0, 0);
		Array.ForEach(blood, b => b.SetActive(false));
		Add<Injection>(syringe, s => { s.blood = blood; s.blue = blue; });
		// The third tap completes the task, and Scored after a fourth tap shows there is no second
		// award.
		Each(blood, b => Tap(syringe));
		Assert.True(blood.All(b => b.activeSelf));
		Assert.Equal(-0.9f, syringe.transform.position.y, 4);
		// A fourth tap scores nothing more.
		Tap(syringe);
		Scored(13, 150 / 39f, blue);
	}

	[Fact]
	public void T10_Candy()
	{
		GameObject mouth = Obj("Mouth", 6, 0), thought = Obj("Thought", 6, 4);
		GameObject[] bubbles = Spots(3, 3);
		GameObject[] candies = Row<CandyToMouth>(3, -3, (c, i) => { c.myBucket = mouth; c.blue = blue; c.thaugh = thought; c.thaughtsss = bubbles; c.layer = 1 << 8; });
		foreach (GameObject o in bubbles.Concat(candies))
		{
			o.collider2D.enabled = false;
			o.SetActive(false);
		}
		Add<Thaught>(thought, t => { t.candies = bubbles; t.dragablecandy = candies; });
		// After 51 frames one bubble shows the wanted candy and all candies appear.
		Host.Frame(51);
		int asked = Array.FindIndex(bubbles, b => b.activeSelf);
		Assert.True(candies.All(c => c.activeSelf));
		// The candy not asked for cannot be grabbed.
		Drag(candies[(asked + 1) % 3], mouth);
		Assert.Equal(0, AppController.candy);
		// The right candy counts and hides every bubble until the next 51 frames pick another; the
		// second correct candy completes the task.
		Drag(candies[asked], mouth);
		Assert.Equal(1, AppController.candy);
		Assert.DoesNotContain(bubbles, b => b.activeSelf);
		Host.Frame(51);
		Drag(candies[Array.FindIndex(bubbles, b => b.activeSelf)], mouth);
		// This task's bonus is 200 / 26 ≈ 7.69.
		Scored(16, 200 / 26f, blue);
	}

	[Fact]
	public void T11_Cards()
	{
		GameObject target = Obj("Target", 6, 0);
		Each(Row<GetWellSoon>(3, -3, (g, i) => { g.myBucket = target; g.blue = blue; g.layer = 1 << 8; }), card => Drag(card, target));
		Scored(18, 150 / 19.5f, blue);
	}

	[Fact]
	public void T12_Fruit()
	{
		GameObject[] mouths = { Obj("Mouth0", 6, -3), Obj("Mouth1", 6, 0), Obj("Mouth2", 6, 3) };
		GameObject[][] bubbles = new GameObject[3][];
		GameObject[] patients = new GameObject[3];
		for (int p = 0; p < 3; p++)
		{
			// Each patient has six bubbles, one per fruit, parked at y = 9, and Thaught1 gets min
			// = 0, 2 or 4.
			bubbles[p] = Enumerable.Range(0, 6).Select(i => Obj("Bubble", 0, 9)).ToArray();
			patients[p] = Obj("Patient" + p, 3, 3 * p - 3);
			Add<Thaught1>(patients[p], t => { t.candies = bubbles[p]; t.min = 2 * p; });
		}
		Add<RandomShuffle>(Obj("Shuffle", -7, 4), r => r.thaugh = patients);
		GameObject[] fruits = Row<FruitsToMouth>(6, -4, (f, i) => { f.myBucket = mouths; f.thaugh = patients; f.candynum = i; f.blue = blue; f.layer = 1 << 8; });
		Host.Frame(51);
		int[] order = (int[])AppController.randomNos.Clone();
		// The shuffle must be a permutation of 0 to 5.
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, order.OrderBy(n => n));
		// A fruit dropped on a patient who does not ask for it returns and counts nothing.
		Drag(fruits[order[0]], mouths[1]);
		Assert.Equal(0, AppController.mouth);
		Assert.Equal(new Vector3(-7 + 1.5f * order[0], -4, 0), fruits[order[0]].transform.position);
		for (int round = 0; round < 2; round++)
		{
			for (int p = 0; p < 3; p++)
			{
				// Patient p wants fruit order[2p] in the first round and order[2p + 1] in the
				// second; for example, patient 1 asks for order[2] and then order[3].
				int fruit = order[2 * p + round];
				Assert.True(bubbles[p][fruit].activeSelf);
				Assert.Equal(0, AppController.score);
				Drag(fruits[fruit], mouths[p]);
			}
			// 51 frames let each patient show its next bubble.
			Host.Frame(51);
		}
		Scored(40, 150 / 6.5f, blue);
	}

	// Three plates whose burgers are eaten in the order of the shuffled numbers; ini as given.
	GameObject[] Burgers(int ini, float y, GameObject initial, GameObject final)
	{
		GameObject[] burgers = new GameObject[3], plates = new GameObject[3];
		for (int a = 0; a < 3; a++)
		{
			burgers[a] = Obj("Burger", -4 + 3 * a, y);
			burgers[a].collider2D.enabled = false;
			Add<BurgerEating>(burgers[a], b => { b.ini = ini; b.initial = initial; b.final = final; });
			plates[a] = Obj("Plate", -4 + 3 * a, y + 2);
			// Each plate gets its index, its burger and three number sprites, and starts disabled.
			Add<BurgerRandom>(plates[a], r => { r.a = a; r.burger = burgers[a]; r.numbers = Spots(3, 9, true); r.enabled = false; });
		}
		Add<RandomBurger>(Obj("Burgers", 7, y), r => r.plates = plates);
		Host.Frame(2);
		// Sorting by randomNo puts the burgers in eating order; all of them start with colliders
		// off.
		return burgers.OrderBy(b => AppController.randomNo[Array.IndexOf(burgers, b)]).ToArray();
	}

	[Fact]
	public void T13_Burgers()
	{
		GameObject initial = Obj("Initial", 7, 4), final = Obj("Final", -7, 4, false);
		GameObject[] burgers = Burgers(0, -4, initial, final);
		// A burger out of turn does nothing.
		Tap(burgers[1]);
		Assert.Equal(0, AppController.burgernumber);
		foreach (GameObject burger in burgers)
		{
			Tap(burger);
			Host.Frame();
		}
		// The first plate set, with ini 0, swaps initial for final and scores nothing.
		Assert.False(initial.activeSelf);
		Assert.True(final.activeSelf);
		Assert.Equal(0, AppController.score);
		// The second set, with ini 1 and blue as its final object, completes the task and resets
		// burgernumber to 0; its bonus 9.615385 is 150 / 15.6.
		Each(Burgers(1, 0, initial, blue), burger => { Tap(burger); Host.Frame(); });
		Assert.Equal(0, AppController.burgernumber);
		Scored(20, 9.615385f, blue);
	}

	[Fact]
	public void T14_Balloons()
	{
		GameObject pin = Obj("Pin", 0, -4);
		Add<Pin>(pin);
		GameObject[] balloons = new GameObject[9];
		for (int s = 0; s < 3; s++)
		{
			for (int i = 3 * s; i < 3 * s + 3; i++)
			{
				balloons[i] = Obj("Balloon" + i, -4.4f + 1.1f * i, 0.5f, false);
				balloons[i].AddComponent<Animator>();
				Add<Balloon>(balloons[i], b => { b.blue = blue; b.pin = pin; });
			}
			Add<BalloonsShow>(Obj("Spawner", -7, s), b => { b.a = s; b.balloons = balloons.Skip(3 * s).Take(3).ToArray(); });
		}
		Host.Frame();
		GameObject shown = balloons.First(b => b.activeSelf);
		// Outside its box the pin stays put.
		Touch(TouchPhase.Moved, 6, 0.5f);
		Assert.Equal(-4, pin.transform.position.y);
		// Moving to the shown balloon's x fires its Blow trigger and plays its sound.
		Touch(TouchPhase.Moved, shown.transform.position.x, 0.5f);
		Assert.Contains(shown.name + ".Blow", Host.triggers);
		Assert.True(Playing(shown));
		Touch(TouchPhase.Moved, 0, -0.9f);
		// Every third pop lets the spawners show balloons again.
		for (int pops = 0; pops < 3; pops++)
		{
			GameObject[] up = balloons.Where(b => b.activeSelf).ToArray();
			Assert.Equal(3, up.Length);
			// ghaib pops a balloon; three rounds of three make nine pops, and only the last
			// completes the task.
			Each(up, b => b.SendMessage("ghaib"));
			Host.Frame();
		}
		// The first balloon shown also got a Vapis trigger during the rounds.
		Assert.Contains(shown.name + ".Vapis", Host.triggers);
		Scored(18, 11.538462f, blue);
	}

	[Fact]
	public void T15_Tree()
	{
		GameObject[] slots = Spots(9, 3);
		GameObject[] pieces = Row<Tree>(9, -3, (t, i) => { t.myBucket = slots[i]; t.blue = blue; t.layer = 1 << 8; });
		// Each piece snaps to its slot, and the slot is then hidden.
		Each(pieces, piece => Drag(piece, slots[Array.IndexOf(pieces, piece)]));
		Assert.DoesNotContain(slots, s => s.activeSelf);
		Assert.Equal(slots[8].transform.position, pieces[8].transform.position);
		// The bonus 150 / 5.2 ≈ 28.85 is the same as for dialling.
		Scored(34, 150 / 5.2f, blue);
	}
}
