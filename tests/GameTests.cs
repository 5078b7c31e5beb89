// One test a job of ../shared/JOBS.md, then the rules they rest on. Each test lays its scene out
// with the example's scene builder and plays it with the example's commands. The scripts share
// static state, so the tests run one at a time and each sets what it relies on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	public GameTests() {
		File.Delete("PlayerPrefs.txt");
		UnityEngine.Random.rng = new System.Random(7);
		Time.timeScale = 1;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quit = false;
		Input.axes.Clear();
		QJ.money = 100; QJ.Level = 0; QJ.isHard = 0; QJ.isWin = true; QJ.isEHview = false;
		QJ.ZDpower = 0; QJ.MaxPower = 1; QJ.Bcount = 1; QJ.MaxBcount = 2; QJ.movespeed = 0; QJ.MaxSpeed = 1;
		QJ.isYaoKong = false; QJ.isBZ = false; QJ.isSet = false; QJ.BombViewCount = 0; QJ.Ecount = 0;
		QJ.isMenuView = false; QJ.ctrlfx = 0; QJ.stopfx = 1; QJ.isWD = false; QJ.isEWD = false;
	}

	static void Play(params string[] commands) {
		foreach (var c in commands) Host.Do(c);
	}

	static GameObject[] All(string name) => Loop.objects.Where(o => o.name == name + "(Clone)").ToArray();

	static string Label(string name) => GameObject.Find(name).GetComponent<UILabel>().text;

	// Row and column of the map cell under an object.
	static (int, int) Cell(GameObject o) =>
		((int)Math.Round((0.82f - o.transform.position.y) / 0.16f), (int)Math.Round((o.transform.position.x + 1.52f) / 0.16f));

	[Fact]
	public void Job07_MainLaysOutTheMapEnemiesAndHud() {
		QJ.Level = 3; QJ.ZDpower = 1; QJ.MaxPower = 2; QJ.money = 42; QJ.isYaoKong = true;
		Host.Open("Main");
		Play("wait 0.02");
		Assert.Equal(15 * 27, All("tile_01").Length + All("tile_02").Length + All("tile_03").Length);
		Assert.Equal(15 * 2 + 25 * 2, All("tile_02").Length);
		Assert.InRange(All("tile_04").Length, 50, 250);
		var enemies = Loop.objects.Where(o => o.tag.StartsWith("enemy")).ToArray();
		Assert.NotEmpty(enemies);
		Assert.Equal(enemies.Length, QJ.Ecount);
		Assert.Equal(new[] { "LV 3", "1/2", "1/2", "0/1", "Yes", "42" }, new[] { "LV", "Lp", "Lb", "Ls", "Ly", "Lc" }.Select(Label));
	}
}
