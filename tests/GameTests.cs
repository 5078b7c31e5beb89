// One test a task the game does, then the rules they rest on. Each test lays its scene out
// with the example's scene builder and plays it with the example's commands. The scripts share
// static state, so the tests run one at a time and each sets what it relies on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game only through Host commands and the engine's statics, reading results from QJ,
/// labels and Loop.objects.
/// </summary>
public class GameTests {
	public GameTests() {
		File.Delete("PlayerPrefs.txt");
		// A fixed seed makes every Random.Range draw repeat from run to run.
		UnityEngine.Random.rng = new System.Random(7);
		Time.timeScale = 1;
		// Without a network the logo scene moves on to NoNet.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quit = false;
		Input.axes.Clear();
		// Clears the host's stored axis, so no wait replays a stick left by an earlier test.
		Host.Do("stick 0 0");
		QJ.money = 100; QJ.Level = 0; QJ.isHard = 0; QJ.isWin = true; QJ.isEHview = false;
		QJ.ZDpower = 0; QJ.MaxPower = 1; QJ.Bcount = 1; QJ.MaxBcount = 2; QJ.movespeed = 0; QJ.MaxSpeed = 1;
		QJ.isYaoKong = false; QJ.isBZ = false; QJ.isSet = false; QJ.BombViewCount = 0; QJ.Ecount = 0;
		QJ.isMenuView = false; QJ.ctrlfx = 0; QJ.stopfx = 1; QJ.isWD = false; QJ.isEWD = false;
	}

	static void Play(params string[] commands) {
		foreach (var c in commands) Host.Do(c);
	}

	/// <summary>
	/// Only Instantiate's copies carry the (Clone) suffix, so objects the scene builder made, such
	/// as bpman, are not counted.
	/// </summary>
	static GameObject[] All(string name) => Loop.objects.Where(o => o.name == name + "(Clone)").ToArray();

	/// <summary>
	/// The object must be active: GameObject.Find skips inactive ones, and a null here throws.
	/// </summary>
	static string Label(string name) => GameObject.Find(name).GetComponent<UILabel>().text;

	// Row and column of the map cell under an object.
	static (int, int) Cell(GameObject o) =>
		((int)Math.Round((0.82f - o.transform.position.y) / 0.16f), (int)Math.Round((o.transform.position.x + 1.52f) / 0.16f));

	// What the commands print, the ad SDK's lines among them.
	static string Output(params string[] commands) {
		var old = Console.Out;
		var text = new StringWriter();
		// Host commands and WapsUnitySDK write to Console.Out; the finally restores it even when a
		// command throws.
		Console.SetOut(text);
		try { Play(commands); } finally { Console.SetOut(old); }
		return text.ToString();
	}

	// Places a prefab where the game would have made it, on the object at.
	static GameObject Spawn(string path, GameObject at) {
		var o = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(path), at.transform.position, Quaternion.identity);
		// This frame runs Start and a first update on the copy before the test looks at it.
		Play("wait 0.02");
		return o;
	}

	static GameObject Player => GameObject.Find("bpman");

	static GameObject Enemy => Loop.objects.First(o => o.tag.StartsWith("enemy"));

	[Fact]
	public void StartMenuFadesInAndPicksTheDifficulty() {
		Host.Open("Logo");
		Play("wait 0.1");
		Assert.Equal(0, GameObject.Find("easy").GetComponent<UISprite>().color.a);
		Play("click OnStartClick", "wait 0.1");
		Assert.True(GameObject.Find("easy").GetComponent<UISprite>().color.a > 0);
		Assert.True(GameObject.Find("hard").GetComponent<UISprite>().color.a > 0);
		Play("click OnHardClick", "wait 0.02");
		Assert.Equal(1, QJ.isHard);
		Assert.Equal("Level", Application.loadedLevelName);
		Host.Open("Logo");
		Play("click OnEasyClick", "wait 0.02");
		Assert.Equal(0, QJ.isHard);
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void NoNetworkLoadsNoNetWhoseButtonQuits() {
		Application.internetReachability = NetworkReachability.NotReachable;
		Host.Open("Logo");
		Play("wait 0.04");
		Assert.Equal("NoNet", Application.loadedLevelName);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Host.Open("Logo");
		Play("wait 0.1");
		Assert.Equal("Logo", Application.loadedLevelName);
		// Losing the network while the logo scene is up also leads to NoNet, whose OnTC button
		// quits.
		Application.internetReachability = NetworkReachability.NotReachable;
		Play("wait 0.02", "click OnTC");
		Assert.Equal("NoNet", Application.loadedLevelName);
		Assert.True(Application.quit);
	}

	[Fact]
	public void InstructionsGoBackOnAPress() {
		Host.Open("Logo");
		Play("click OnSMClick", "wait 0.04");
		Assert.Equal("SM", Application.loadedLevelName);
		Play("wait 0.1");
		Assert.Equal("SM", Application.loadedLevelName);
		// A key command runs its own frame, so the Mouse0 press brings the logo scene back with no
		// wait.
		Play("key Mouse0");
		Assert.Equal("Logo", Application.loadedLevelName);
	}

	[Fact]
	public void ContinueLoadsTheSaveIfAny() {
		QJ.Level = 4; QJ.isHard = 1; QJ.money = 77; QJ.ZDpower = 2; QJ.MaxPower = 3;
		QJ.Bcount = 2; QJ.MaxBcount = 3; QJ.movespeed = 1; QJ.MaxSpeed = 2; QJ.isYaoKong = true;
		QJ.Save();
		// A restart: the game's state is back to its start, the save file stays.
		QJ.Level = 0; QJ.isHard = 0; QJ.money = 100; QJ.ZDpower = 0; QJ.MaxPower = 1;
		QJ.Bcount = 1; QJ.MaxBcount = 2; QJ.movespeed = 0; QJ.MaxSpeed = 1; QJ.isYaoKong = false;
		Host.Open("Logo");
		Play("click OnContinueClick", "wait 0.02");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal((4, 1, 77, 2f, 3f, 2, 3, 1f, 2f, true),
			(QJ.Level, QJ.isHard, QJ.money, QJ.ZDpower, QJ.MaxPower, QJ.Bcount, QJ.MaxBcount, QJ.movespeed, QJ.MaxSpeed, QJ.isYaoKong));
		// With no save file Continue keeps what is held: money 5 and the Bcount of 2 from the
		// first load.
		File.Delete("PlayerPrefs.txt");
		QJ.money = 5;
		Host.Open("Logo");
		Play("click OnContinueClick", "wait 0.02");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal((5, 2), (QJ.money, QJ.Bcount));
	}

	[Fact]
	public void LevelScreenShowsTheLevelAndStartsIt() {
		QJ.Level = 2;
		Host.Open("Level");
		Assert.Contains("ads: pop-up ad", Output("wait 0.02"));
		Assert.Equal("LEVEL 3", Label("levelview"));
		Assert.Equal("下一关", Label("nextview"));
		Play("click Restart", "wait 0.02");
		// Restart after a win lowers Level from 2 to 1; after the loss below it stays at 1.
		Assert.Equal(("Main", 1), (Application.loadedLevelName, QJ.Level));
		QJ.isWin = false;
		Host.Open("Level");
		Play("wait 0.02");
		Assert.Equal("开始", Label("nextview"));
		Play("click Restart", "wait 0.02");
		Assert.Equal(("Main", 1), (Application.loadedLevelName, QJ.Level));
		QJ.isWin = true; QJ.Level = 0;
		Host.Open("Level");
		Play("wait 0.02");
		Assert.Equal("开始", Label("nextview"));
		Play("click Next", "wait 0.02");
		Assert.Equal("Main", Application.loadedLevelName);
		Host.Open("Level");
		Play("click NextLev", "wait 0.02");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void ShopStepsThroughTheUpgradesAndSells() {
		QJ.money = 1000;
		Host.Open("Level");
		// Left from the opening item wraps round to item_09, the remote, at 250 and not owned.
		Play("wait 0.02", "click Lclick");
		Assert.Equal(("250", "     No     ", "item_09"), (Label("Price"), Label("ItemLev"), GameObject.Find("item_01").GetComponent<SpriteRenderer>().sprite.name));
		// Two steps right from there reach item_03, the bomb stock, at 80.
		Play("click Rclick", "click Rclick");
		Assert.Equal(("80", "LV/MLV 0/2", "item_03"), (Label("Price"), Label("ItemLev"), GameObject.Find("item_01").GetComponent<SpriteRenderer>().sprite.name));
		Play("click Buy");
		// Buying raises stock and cap by one, Bcount 1 to 2 and MaxBcount 2 to 3, for 80 of the
		// 1000.
		Assert.Equal((2, 3, 920, "920", "LV/MLV 1/3"), (QJ.Bcount, QJ.MaxBcount, QJ.money, Label("AllMoney"), Label("ItemLev")));
		Play("click Rclick", "click Buy");
		Assert.Equal((1f, 2f, 800), (QJ.movespeed, QJ.MaxSpeed, QJ.money));
		Play("click Lclick", "click Lclick", "click Buy");
		Assert.Equal((1f, 2f, 650, "LV/MLV 1/2"), (QJ.ZDpower, QJ.MaxPower, QJ.money, Label("ItemLev")));
	}

	[Fact]
	public void NoMoneyNoSaleHardRaisesOnlyTheCapRemoteOnce() {
		QJ.isHard = 1; QJ.money = 300;
		Host.Open("Level");
		Play("wait 0.02", "click Buy");
		// On hard a purchase lifts only the cap, MaxPower 1 to 2 with ZDpower still 0, at the full
		// 150.
		Assert.Equal((0f, 2f, 150), (QJ.ZDpower, QJ.MaxPower, QJ.money));
		Play("click Lclick", "click Buy");
		Assert.Equal((false, 150), (QJ.isYaoKong, QJ.money));
		QJ.money = 600;
		// After 150 proved short of the remote's 250, the second Buy here finds the remote owned
		// and takes nothing: 600 less 250 is 350.
		Play("click Buy", "click Buy");
		Assert.Equal((true, 350, "     Yes     "), (QJ.isYaoKong, QJ.money, Label("ItemLev")));
	}

	[Fact]
	public void MainLaysOutTheMapEnemiesAndHud() {
		QJ.Level = 3; QJ.ZDpower = 1; QJ.MaxPower = 2; QJ.money = 42; QJ.isYaoKong = true;
		Host.Open("Main");
		Play("wait 0.02");
		// The three tile kinds together fill a 15 by 27 grid of 405 cells.
		Assert.Equal(15 * 27, All("tile_01").Length + All("tile_02").Length + All("tile_03").Length);
		// 80 is the size of that grid's outer ring, 2 × 27 + 2 × 13.
		Assert.Equal(15 * 2 + 25 * 2, All("tile_02").Length);
		Assert.InRange(All("tile_04").Length, 50, 250);
		var enemies = Loop.objects.Where(o => o.tag.StartsWith("enemy")).ToArray();
		Assert.NotEmpty(enemies);
		Assert.Equal(enemies.Length, QJ.Ecount);
		Assert.Equal(new[] { "LV 3", "1/2", "1/2", "0/1", "Yes", "42" }, new[] { "LV", "Lp", "Lb", "Ls", "Ly", "Lc" }.Select(Label));
	}

	[Fact]
	public void PastLevel19AndNothingOnTheStartOrPillars() {
		QJ.Level = 25;
		Host.Open("Main");
		Play("wait 0.02");
		Assert.Equal("LV 25", Label("LV"));
		var placed = All("tile_04").Concat(Loop.objects.Where(o => o.tag.StartsWith("enemy"))).Select(Cell).ToArray();
		Assert.Equal(QJ.Ecount, placed.Length - All("tile_04").Length);
		Assert.All(placed, c => {
			var (i, j) = c;
			// Rows 1 to 13 and columns 1 to 25 are the cells inside that ring; cells with both row
			// and column even are the pillars.
			Assert.InRange(i, 1, 13);
			Assert.InRange(j, 1, 25);
			Assert.False(i % 2 == 0 && j % 2 == 0);
			// Cell (1,1) is the player's start at (-1.36, 0.66); (1,2) and (2,1) lie beside and
			// below it.
			Assert.DoesNotContain(c, new[] { (1, 1), (1, 2), (2, 1) });
		});
	}

	[Fact]
	public void JoystickWalksThePlayerAndTheCameraFollows() {
		QJ.movespeed = 2;
		Host.Open("Main");
		// The stick command moves the joystick once; each frame of the waits resends the axis.
		Play("wait 0.02", "stick 1 0", "wait 1");
		var camera = GameObject.Find("tk2dCamera").transform;
		// 50 frames at movespeed 2 carry the player 1.2 to the right along its row.
		Assert.Equal(-1.36f + 1.2f, Player.transform.position.x, 3);
		Assert.Equal(0.66f, Player.transform.position.y, 3);
		Assert.Contains(Player.GetComponent<SpriteRenderer>().sprite.name, new[] { "player_10", "player_11", "player_12" });
		Assert.Equal(0, camera.position.x);
		Play("wait 1");
		Assert.InRange(camera.position.x, 0.9f, Player.transform.position.x);
		Play("wait 3");
		Assert.InRange(camera.position.x, 1.14f, 1.17f);
		// A zero axis sends one move end; from then on the player stays put and shows player_10.
		Play("stick 0 0", "wait 0.1");
		var x = Player.transform.position.x;
		Play("wait 0.5");
		Assert.Equal(x, Player.transform.position.x);
		Assert.Equal("player_10", Player.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void KeyboardDrivesTheJoystickOnWindowsOnly() {
		Input.axes["Horizontal"] = -1;
		Host.Open("Main");
		Play("wait 0.04");
		Assert.True(GameObject.Find("MoveJoystick").GetComponent<EasyJoystick>().visible);
		Assert.Equal(0, QJ.ctrlfx);
		// Only on Windows does the axis hide the joystick and set ctrlfx; at 0 ctrlfx goes back to
		// 0.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Play("wait 0.04");
		Assert.False(GameObject.Find("MoveJoystick").GetComponent<EasyJoystick>().visible);
		Assert.Equal(3, QJ.ctrlfx);
		Input.axes["Horizontal"] = 0;
		Play("wait 0.04");
		Assert.Equal(0, QJ.ctrlfx);
	}

	[Fact]
	public void BombExplodesIntoABlastAndComesBack() {
		QJ.ZDpower = 1;
		Host.Open("Main");
		// The stock falls to 0, and the bomb stands 0.06 below the player's 0.66.
		Play("wait 0.02", "button SetBomb", "wait 0.04");
		Assert.Equal(0, QJ.thisBcount);
		var bomb = Assert.Single(All("bomb_02"));
		Assert.Equal(0.6f, bomb.transform.position.y, 3);
		// Still there 1.94 s after the button, gone 0.2 s later, leaving one blast scaled 0.55 at
		// ZDpower 1.
		Play("wait 1.9");
		Assert.Single(All("bomb_02"));
		Play("wait 0.2");
		Assert.Empty(All("bomb_02"));
		Assert.Equal(0.55f, Assert.Single(All("bomb_21")).transform.localScale.x, 3);
		Assert.Equal(1, QJ.thisBcount);
		Play("wait 0.5");
		Assert.Empty(All("bomb_21"));
	}

	[Fact]
	public void StockChainAndSolidOnceLeft() {
		QJ.Bcount = 2;
		Host.Open("Main");
		// The player walks off the first bomb before laying the second; the third press, with both
		// of the two in use, lays nothing.
		Play("wait 0.02", "button SetBomb", "stick 1 0", "wait 0.5", "stick 0 0", "button SetBomb", "button SetBomb", "wait 0.04");
		Assert.Equal(2, All("bomb_02").Length);
		Assert.Equal(0, QJ.thisBcount);
		// Triggers are not simulated, so walking off the first bomb sent nothing; the leave
		// reaches only the bomb nearest the player, which turns solid.
		Play("leave bomb_02 bpman");
		Assert.Equal(new[] { true, false }, All("bomb_02").Select(b => b.GetComponent<CircleCollider2D>().isTrigger));
		Play("wait 1.7");
		Assert.Single(All("bomb_02"));
		// One bomb has gone off and its blast still stands; the hit carries that blast onto the
		// other bomb, which goes off at once.
		Play("hit bomb_02 bbz", "wait 0.02");
		Assert.Empty(All("bomb_02"));
		Assert.Equal(2, All("bomb_21").Length);
	}

	[Fact]
	public void RemoteBombsWaitForTheButton() {
		QJ.isYaoKong = true; QJ.Bcount = 2;
		Host.Open("Main");
		Play("wait 0.02", "button SetBomb", "wait 0.04", "button SetBomb", "wait 3");
		Assert.Equal(2, All("bomb_02").Length);
		Play("button BZBomb", "wait 0.04");
		Assert.Single(All("bomb_02"));
		Assert.Single(All("bomb_21"));
		Play("button BZBomb", "wait 0.04");
		Assert.Empty(All("bomb_02"));
	}

	[Fact]
	public void BlastBreaksBlocksThatSometimesLeaveABonus() {
		Host.Open("Main");
		Play("wait 0.02");
		var blocks = All("tile_04").Length;
		// Each hit pairs this blast with the block nearest it, and the frame after removes that
		// block, so the next hit finds another.
		Spawn("bomb/bomb_21", Player);
		for (int i = 0; i < 15; i++) Play("hit tile_04 bbz", "wait 0.02");
		Assert.Equal(blocks - 15, All("tile_04").Length);
		Assert.Equal(15, All("zdzj_03").Length);
		Play("wait 0.4");
		Assert.Empty(All("zdzj_03"));
		var bonuses = Loop.objects.Count(o => o.name.StartsWith("item_0"));
		// With the seed of 7, between one and six of the 15 leave a bonus.
		Assert.InRange(bonuses, 1, 6);
	}

	[Fact]
	public void BonusRaisesAnUpgradeAndABlastOnItReleasesEnemies() {
		QJ.MaxPower = 2;
		Host.Open("Main");
		Play("wait 0.02");
		Spawn("bonus/item_01", Player);
		Play("hit item_01 bpman", "wait 0.02");
		Assert.Equal((1f, "1/2"), (QJ.ZDpower, Label("Lp")));
		Assert.Empty(All("item_01"));
		Spawn("bonus/item_05", Player);
		Spawn("bomb/bomb_21", Player);
		var enemies = QJ.Ecount;
		// The first blast leaves the enemy count alone; one more, half a second later, adds five
		// enemies and takes the bonus.
		Play("hit item_05 bbz", "wait 0.5");
		Assert.Equal(enemies, QJ.Ecount);
		Spawn("bomb/bomb_21", Player);
		Play("hit item_05 bbz", "wait 0.02");
		Assert.Equal(enemies + 5, QJ.Ecount);
		Assert.Empty(All("item_05"));
	}

	[Fact]
	public void BonusesKeepWithinTheirCaps() {
		// Each upgrade starts at its cap (MaxPower 1, MaxBcount 2, MaxSpeed 1), so 01, 03 and 05
		// add nothing.
		QJ.ZDpower = 1; QJ.Bcount = 2; QJ.movespeed = 1;
		Host.Open("Main");
		Play("wait 0.02");
		void Pick(string item) {
			Spawn("bonus/item_" + item, Player);
			// No frame follows the hit: the checks after the last pick show the bonus acts on the
			// message itself.
			Play("hit item_" + item + " bpman");
		}
		foreach (var item in new[] { "01", "03", "05" }) Pick(item);
		Assert.Equal((1f, 2, 1f), (QJ.ZDpower, QJ.Bcount, QJ.movespeed));
		// Two each of 02, 04 and 06 lower power 1 to 0, bombs 2 to a floor of 1, speed 1 to 0; 09
		// gives the remote.
		foreach (var item in new[] { "02", "02", "04", "04", "06", "06", "09" }) Pick(item);
		Assert.Equal((0f, 1, 0f, true), (QJ.ZDpower, QJ.Bcount, QJ.movespeed, QJ.isYaoKong));
		Assert.Equal(new[] { "0/1", "1/2", "0/1", "Yes" }, new[] { "Lp", "Lb", "Ls", "Ly" }.Select(Label));
	}

	[Fact]
	public void EnemiesWalkAndDieIntoACoin() {
		Host.Open("Main");
		Play("wait 0.04");
		var enemy = Enemy;
		var start = enemy.transform.position;
		Play("wait 0.5");
		// The digits after enemy in the tag pick the speed: enemy3 reads Mspeed[2]. Distance is x
		// plus y, so a turn still counts.
		var speed = enemy_d.Mspeed[int.Parse(enemy.tag.Substring(5)) - 1];
		Assert.Equal(speed * 0.5f, Math.Abs(enemy.transform.position.x - start.x) + Math.Abs(enemy.transform.position.y - start.y), 3);
		var enemies = QJ.Ecount;
		Spawn("bomb/bomb_21", enemy);
		QJ.isEWD = true;
		Play("hit " + enemy.tag + " bbz", "wait 0.02");
		Assert.True(enemy != null);
		QJ.isEWD = false;
		Play("hit " + enemy.tag + " bbz", "wait 0.02");
		Assert.True(enemy == null);
		Assert.Single(Loop.objects, o => o.GetComponent<enemy_die>() != null);
		Play("wait 0.9");
		Assert.Equal(enemies, QJ.Ecount);
		Play("wait 0.1");
		Assert.Equal(enemies - 1, QJ.Ecount);
		Assert.Single(All("coin_02"));
	}

	[Fact]
	public void CoinsPayAndGoOnHard() {
		Host.Open("Main");
		Play("wait 0.02");
		Spawn("coin/coin_02", Player);
		Play("hit coin_02 bpman", "wait 0.02");
		Assert.InRange(QJ.money, 101, 105);
		Assert.Equal(QJ.money.ToString(), Label("Lc"));
		Assert.Empty(All("coin_02"));
		// One coin is placed on easy and one on hard; by 30 s one of them has gone.
		Spawn("coin/coin_02", Player);
		QJ.isHard = 1;
		Spawn("coin/coin_02", Player);
		Play("wait 29.9");
		Assert.Equal(2, All("coin_02").Length);
		Play("wait 0.1");
		Assert.Single(All("coin_02"));
	}

	[Fact]
	public void ShieldThenDeathBackToTheLevelScreen() {
		QJ.money = 90; QJ.ZDpower = 1;
		Host.Open("Main");
		Play("wait 0.04");
		Spawn("bomb/bomb_21", Player);
		// Early in the level neither the blast nor the enemy kills the player and HP stays 5; nine
		// seconds later an enemy hit does.
		Play("hit bpman bbz", "hit bpman " + Enemy.tag, "wait 0.02");
		Assert.Equal(5, QJ.HP);
		Assert.True(Player != null);
		Play("wait 9");
		Play("hit bpman " + Enemy.tag, "wait 0.02");
		Assert.True(Player == null);
		Assert.Single(All("player_die"));
		Play("wait 2");
		// Two seconds after the death the level screen is back; on easy money and power are kept.
		Assert.Equal(("Level", 90, 1f, false), (Application.loadedLevelName, QJ.money, QJ.ZDpower, QJ.isWin));
		QJ.isHard = 1;
		Host.Open("Main");
		// Waits past the protection seen above, so the blast kills.
		Play("wait 9.1");
		Spawn("bomb/bomb_21", Player);
		Play("hit bpman bbz", "wait 2.1");
		// On hard a death halves money, 90 to 45, and resets power to 0.
		Assert.Equal(("Level", 45, 0f), (Application.loadedLevelName, QJ.money, QJ.ZDpower));
	}

	[Fact]
	public void LastEnemyDownClearsTheLevel() {
		Host.Open("Main");
		Play("wait 0.04");
		QJ.Ecount = 1;
		Spawn("bomb/bomb_21", Enemy);
		// With the count at 1 this kill is the last; the level screen comes between 5.92 and 6.12
		// s after the hit, and Level 1 is saved.
		Play("hit " + Enemy.tag + " bbz", "wait 5.9");
		Assert.Equal("Main", Application.loadedLevelName);
		Play("wait 0.2");
		Assert.Equal(("Level", 1, 1), (Application.loadedLevelName, QJ.Level, PlayerPrefs.GetInt("Level")));
	}

	[Fact]
	public void PauseMenuStopsTimeUntilContinue() {
		Host.Open("Main");
		// Menu pauses before the stick moves the player: a second later x is still -1.36 and
		// GPanel is active.
		Play("wait 0.02", "stick 1 0", "button Menu", "wait 1");
		Assert.True(GameObject.Find("GPanel") != null);
		Assert.Equal(-1.36f, Player.transform.position.x, 3);
		Play("button Menu", "wait 0.5");
		Assert.True(GameObject.Find("GPanel") == null);
		Assert.True(Player.transform.position.x > -1);
		// Open, continue, open again leaves the game paused at timeScale 0 until OnContinue.
		Play("button Menu", "click OnContinue", "button Menu");
		var x = Player.transform.position.x;
		Play("wait 1");
		Assert.Equal(x, Player.transform.position.x);
		Assert.Equal(0, Time.timeScale);
		Play("click OnContinue", "wait 0.5");
		Assert.True(Player.transform.position.x > x);
		Play("button Menu", "click OnExit");
		Assert.True(Application.quit);
	}

	[Fact]
	public void BackKeyAsksForTheExitDialog() {
		Host.Open("Main");
		Play("wait 0.02");
		// The exit dialog is asked for in the one frame Escape is down, not after.
		Assert.Contains("ads: exit dialog", Output("key Escape"));
		Assert.DoesNotContain("ads: exit dialog", Output("wait 0.1"));
	}

	[Fact]
	public void ExitButtonAndBullet() {
		Host.Open("Sample");
		new GameObject("exit", typeof(ExitButton));
		Play("button Anything", "wait 0.02");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		var bullet = new GameObject("bullet", typeof(Bullet));
		Play("wait 1");
		Assert.Equal(0.8f, bullet.transform.position.z, 3);
		Play("wait 1.1");
		Assert.True(bullet == null);
	}

	[Fact]
	public void TouchReplacesTheObjectWithAMonsterUpTop() {
		Host.Open("Sample");
		var camera = new GameObject("camera", typeof(Camera)) { tag = "MainCamera" };
		var monster = new GameObject("monster", typeof(Monster));
		monster.GetComponent<Monster>().enemy = new GameObject("enemy");
		var rock = new GameObject("rock");
		Play("wait 0.02");
		EasyTouch.Touch(rock);
		Play("wait 0.02");
		Assert.True(rock == null);
		var spawned = Assert.Single(All("enemy"));
		// y 5 is the screen top at the default orthographic size 5; ±8.9 covers the half width 5 ×
		// 1280 / 720 ≈ 8.89.
		Assert.Equal((5f, 0.6f), (spawned.transform.position.y, spawned.transform.position.z));
		Assert.InRange(spawned.transform.position.x, -8.9f, 8.9f);
		EasyTouch.Touch(null);
		Assert.Single(All("enemy"));
		// Once the scene is gone, the monster no longer listens.
		Host.Open("Sample");
		var stone = new GameObject("stone");
		EasyTouch.Touch(stone);
		Play("wait 0.02");
		Assert.False(stone == null);
	}
}
