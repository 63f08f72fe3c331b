/*
 * Exercises the level flow: the level-select screen, pickups and enemies that feed the shared
 * score, and the level-complete and game-over menus. Builder helpers set prefs, load a scene,
 * attach the component under test and run one frame so it can initialise. Tests then tap rects,
 * send messages or advance frames, and read results from PlayerPrefs, the loaded level name, drawn
 * GUI items and the static fields on masterObject and levelCompleteGUI. Those statics carry over
 * between tests, so a test that depends on their start value sets them itself.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Saves the progress value, then builds a camera tagged MainCamera at z = -10 and six button
	/// pairs. Unlocked buttons sit at x = 2 * (level - 2), which puts level 2 at the origin under
	/// the screen centre. Each one starts inactive with its collider off, so any button found
	/// active and clickable was switched on by the select screen.
	/// </summary>
	MenuLevelLock1 BuildLevelSelect(int savedLevel)
	{
		PlayerPrefs.SetInt("SavedLevel", savedLevel);
		Engine.Load("Level_select");
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		MenuLevelLock1 select = Make<MenuLevelLock1>("LevelSelect");
		for (int level = 1; level <= 6; level++)
		{
			GameObject unlocked = new GameObject("Level0" + level + "_button");
			unlocked.transform.position = new Vector3(2 * (level - 2), 0, 0);
			unlocked.AddComponent<Collider>().enabled = false;
			unlocked.SetActive(false);
			// The fields are filled by name through reflection; a renamed field makes GetField
			// return null and the test throw.
			typeof(MenuLevelLock1).GetField("level" + level + "Unlocked").SetValue(select, unlocked);
			typeof(MenuLevelLock1).GetField("level" + level + "Locked").SetValue(select, new GameObject("Level0" + level + "_locked"));
		}
		// One frame lets the select screen read SavedLevel and switch the buttons.
		Engine.Frame(0.1f);
		return select;
	}

	[Fact]
	public void LevelSelectUnlocksTheNextLevelAndLoadsATappedOne()
	{
		// A saved level of 1 must open level 2 and leave level 3 shut.
		MenuLevelLock1 select = BuildLevelSelect(1);
		Assert.True(select.level2Unlocked.activeSelf && select.level2Unlocked.GetComponent<Collider>().enabled);
		Assert.False(select.level2Locked.activeSelf);
		Assert.False(select.level3Unlocked.activeSelf);
		// 640, 400 is the centre of the 1280 x 800 screen, where level 2's button lies.
		Engine.Click(640, 400);
		Engine.Frame(0.1f);
		Assert.Equal("Level_02", Application.loadedLevelName);

		select = BuildLevelSelect(1);
		// Tap clicks the rect's centre in screen units, here (50, 800 - 25 = 775).
		select.Back1r = new Rect(0, 0, 100, 50);
		Tap(select.Back1r);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectWithNothingSavedOpensOnlyLevelOneAndIgnoresFarTaps()
	{
		// With nothing saved, only level 1 opens and level 2 keeps its collider off, so the centre
		// click loads nothing.
		MenuLevelLock1 select = BuildLevelSelect(0);
		Assert.True(select.level1Unlocked.activeSelf);
		Assert.True(select.level2Locked.activeSelf && select.level4Locked.activeSelf);
		Assert.False(select.level2Unlocked.GetComponent<Collider>().enabled);
		Engine.Click(640, 400);
		Engine.Frame(0.1f);
		Assert.Equal("Level_select", Application.loadedLevelName);

		select = BuildLevelSelect(5);
		Assert.True(select.level6Unlocked.activeSelf);
		// The button stays centred but now sits 25 units in front of the camera, and the same
		// click is expected to miss.
		select.level2Unlocked.transform.position = new Vector3(0, 0, 15);
		Engine.Click(640, 400);
		Engine.Frame(0.1f);
		Assert.Equal("Level_select", Application.loadedLevelName);
	}

	[Fact]
	public void WinScriptWritesTheTestUnlockLevel()
	{
		// One frame must copy levelToUnlockForTest into SavedLevel.
		Make<WinScript>("Win").levelToUnlockForTest = 4;
		Engine.Frame(0.1f);
		Assert.Equal(4, PlayerPrefs.GetInt("SavedLevel"));
	}

	[Fact]
	public void PickupsScoreForThePlayerOnly()
	{
		GameObject burst = new GameObject("Burst");
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		GameObject rock = new GameObject("Rock");
		// The score is static and shared, so it is zeroed before three pickups of 5 are expected
		// to total 15.
		masterObject.currentScore = 0;
		foreach (System.Type pickupType in new System.Type[] { typeof(ballControl), typeof(killingEffect), typeof(playerControl) })
		{
			GameObject pickup = new GameObject("Pickup");
			pickup.transform.position = new Vector3(1, 2, 3);
			Component script = pickup.AddComponent(pickupType);
			pickupType.GetField("burstEffect").SetValue(script, burst.transform);
			pickupType.GetField("ballValue").SetValue(script, 5);
			// RequireReceiver makes the send fail if the script has no OnTriggerEnter. The first
			// contact, from an untagged object, must spawn no burst.
			pickup.SendMessage("OnTriggerEnter", rock.AddComponent<Collider>(), SendMessageOptions.RequireReceiver);
			Engine.Frame(0.1f);
			Assert.Equal(0, Count("Burst(Clone)"));
			pickup.SendMessage("OnTriggerEnter", player.AddComponent<Collider>(), SendMessageOptions.RequireReceiver);
			Engine.Frame(0.1f);
			Assert.Null(GameObject.Find("Pickup"));
			// The burst appears at the pickup's position (y = 2) and must be gone within 30
			// frames, 3 seconds.
			Assert.Equal(2f, GameObject.Find("Burst(Clone)").transform.position.y);
			Frames(30);
			Assert.Null(GameObject.Find("Burst(Clone)"));
		}
		Assert.Equal(15, masterObject.currentScore);
	}

	[Fact]
	public void BobbingEnemyFlipsAndReportsItsDeathOnce()
	{
		BuildLevel("Level_01");
		ballFall enemy = Make<ballFall>("Enemy");
		Rigidbody body = enemy.gameObject.AddComponent<Rigidbody>();
		enemy.Move = true;
		Engine.SetAxis("Horizontal", 1);
		Engine.Frame(0.1f);
		// With Move set and the axis at 1, the first frame gives a vertical speed of 8 and a spin
		// of -10 about z.
		Assert.Equal(8f, body.velocity.y);
		Assert.Equal(-10f, body.angularVelocity.z, 3);
		// Shortening the timer makes the vertical velocity flip to -8 within two frames.
		enemy.timer = 0.05f;
		Frames(2);
		Assert.Equal(-8f, body.velocity.y);
		enemy.DIE();
		Frames(3);
		Assert.Equal(1, masterObject.killed);
		Assert.Equal(100, masterObject.currentScore);
	}

	/// <summary>
	/// Runs one frame with the menu closed, where the ad must stay hidden, then sets isComplete and
	/// runs a second frame so the menu opens.
	/// </summary>
	levelCompleteGUI BuildLevelComplete(string level)
	{
		Engine.Load(level);
		levelCompleteGUI menu = Make<levelCompleteGUI>("masterObject");
		menu.Control = new GameObject("Control");
		menu.ad = new GameObject("Ad");
		menu.MainMenuR = new Rect(0, 0, 100, 50);
		menu.RestartR = new Rect(100, 0, 100, 50);
		menu.NextR = new Rect(200, 0, 100, 50);
		Engine.Frame(0.1f);
		Assert.False(menu.ad.activeSelf);
		levelCompleteGUI.isComplete = true;
		Engine.Frame(0.1f);
		return menu;
	}

	[Fact]
	public void LevelCompleteStopsPlaySavesTheLevelAndShowsTheMenu()
	{
		// Completion must freeze time, hide Control, show the ad, save 3 for Level_03 and draw
		// three buttons.
		levelCompleteGUI menu = BuildLevelComplete("Level_03");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(menu.Control.activeSelf);
		Assert.True(menu.ad.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(3, Engine.drawn.FindAll(d => d.kind == "Button").Count);
		Tap(menu.NextR);
		Assert.Equal("Level_04", Application.loadedLevelName);

		menu = BuildLevelComplete("Level_03");
		Tap(menu.RestartR);
		Assert.Equal("Level_03", Application.loadedLevelName);

		menu = BuildLevelComplete("Level_03");
		Tap(menu.MainMenuR);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelCompleteNeverLowersTheSavedLevelAndHidesNextOnTheLastLevel()
	{
		// With 5 saved, finishing Level_02 must leave 5, while finishing Level_06 raises it to 6
		// and draws only two buttons, with no Next.
		PlayerPrefs.SetInt("SavedLevel", 5);
		BuildLevelComplete("Level_02");
		Assert.Equal(5, PlayerPrefs.GetInt("SavedLevel"));
		BuildLevelComplete("Level_06");
		Assert.Equal(6, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal(2, Engine.drawn.FindAll(d => d.kind == "Button").Count);
	}

	masterObject BuildLevel(string level)
	{
		Engine.Load(level);
		masterObject rules = Make<masterObject>("masterObject");
		rules.Control = new GameObject("Control");
		rules.gameOverAd = new GameObject("GameOverAd");
		rules.MainMenuR = new Rect(0, 0, 100, 50);
		rules.RestartR = new Rect(100, 0, 100, 50);
		// Cleared before the first frame so the level starts in play and not already complete.
		levelCompleteGUI.isComplete = false;
		Engine.Frame(0.1f);
		return rules;
	}

	[Fact]
	public void LevelRulesCountKillsShowTheHudAndCompleteAtTheTarget()
	{
		// The saved total of 100 and the four kills must not show: the first frame draws
		// TotalScore 0 and Killed 0.
		PlayerPrefs.SetInt("totalScore", 100);
		masterObject.killed = 4;
		masterObject rules = BuildLevel("Level_01");
		Assert.Equal(new string[] { "Score: 0", "TotalScore: 0", "Timer: 25", "Killed: 0", "Sharks: 6" }, Texts());
		// A ball picked up first adds its value, as ballControl does.
		masterObject.currentScore += 1;
		for (int i = 0; i < 6; i++)
		{
			rules.gameObject.SendMessage("IncScore", SendMessageOptions.RequireReceiver);
		}
		Frames(2);
		Assert.True(levelCompleteGUI.isComplete);
		Assert.Equal(701, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(new string[] { "Score: 601", "TotalScore: 701", "Timer: 25", "Killed: 6", "Sharks: 6" }, Texts());
	}

	[Theory]
	[InlineData("Level_02", 900)]
	[InlineData("Level_03", 1100)]
	[InlineData("Level_04", 1400)]
	[InlineData("Level_05", 1500)]
	[InlineData("Level_06", 1600)]
	public void EachLevelCompletesAtItsOwnTarget(string level, int target)
	{
		BuildLevel(level);
		// 100 below the target must not complete and the exact target must, so the check is
		// inclusive. The HUD shows target / 100 sharks, for example 9 for 900.
		masterObject.currentScore = target - 100;
		Engine.Frame(0.1f);
		Assert.False(levelCompleteGUI.isComplete);
		masterObject.currentScore = target;
		Engine.Frame(0.1f);
		Assert.True(levelCompleteGUI.isComplete);
		Assert.Contains("Sharks: " + target / 100, Texts());
	}

	[Fact]
	public void TimeOutEndsTheLevelWithTheGameOverMenu()
	{
		masterObject rules = BuildLevel("Level_02");
		// Counting down by 0.1 from 0.15 gives 0.05, then -0.05, so time runs out within the three
		// frames.
		rules.myTimer = 0.15f;
		Frames(3);
		Assert.False(rules.Control.activeSelf);
		Assert.True(rules.gameOverAd.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Tap(rules.RestartR);
		Assert.Equal("Level_02", Application.loadedLevelName);
		// Level_02 has build index 3 in the level list that SceneTest sets up.
		Assert.Equal(3, Application.loadedLevel);
		rules = BuildLevel("Level_02");
		rules.myTimer = -1f;
		Engine.Frame(0.1f);
		Tap(rules.MainMenuR);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void SharkFallsAfterFiveHitsAndScoresOnce()
	{
		masterObject.currentScore = 0;
		// The Receiver named masterObject records the messages the shark sends it.
		Receiver master = Make<Receiver>("masterObject");
		SharkDie shark = Make<SharkDie>("Shark");
		sharkMove move = shark.gameObject.AddComponent<sharkMove>();
		Rigidbody body = shark.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.constraints = RigidbodyConstraints.FreezeAll;
		Engine.Frame(0.1f);
		Assert.Equal(2, move.step);
		// Each of the five hits must leave sharkMove at step 7.
		for (int hit = 1; hit <= 5; hit++)
		{
			shark.gameObject.SendMessage("DIE", SendMessageOptions.RequireReceiver);
			Engine.Frame(0.1f);
			Assert.Equal(7, move.step);
		}
		Frames(3);
		Assert.True(body.useGravity);
		// ~FreezeAll is every constraint bit outside FreezeAll. Only one IncScore may arrive,
		// whatever the hit count.
		Assert.Equal(~RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.Equal(new string[] { "IncScore" }, master.got);
		// The shark is still present 98 frames (9.8 s) after the last hit and gone by 108 frames
		// (10.8 s).
		Frames(95);
		Assert.NotNull(GameObject.Find("Shark"));
		Frames(10);
		Assert.Null(GameObject.Find("Shark"));
	}
}
