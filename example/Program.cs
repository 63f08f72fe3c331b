// The host's part for one short run, which Unity does in the game: it builds the objects that a
// level's scene holds, runs frames through the engine stand-in and prints what the scripts did.
using System;
using UnityEngine;

// Build order: Level_01 sits at index 2, so the Load below sets Application.loadedLevel to 2.
Engine.levels = new string[] { "Main_menu", "Level_select", "Level_01", "Level_02", "Level_03", "Level_04", "Level_05", "Level_06" };
// Load removes every object in Engine.objects, so it runs before the level's objects are built.
Engine.Load("Level_01");
GameObject control = new GameObject("Control");
GameObject levelCompleteAd = new GameObject("completeAd");
levelCompleteAd.AddComponent<completeAd>();
GameObject gameOverAd = new GameObject("OverAd");
gameOverAd.AddComponent<OverAd>();
GameObject master = new GameObject("masterObject");
masterObject rules = master.AddComponent<masterObject>();
rules.Control = control;
rules.gameOverAd = gameOverAd;
levelCompleteGUI menu = master.AddComponent<levelCompleteGUI>();
menu.Control = control;
menu.ad = levelCompleteAd;
// GUI rects measure y down from the top of the 1280 by 800 screen.
menu.backR = new Rect(340, 150, 600, 500);
menu.MainMenuR = new Rect(400, 500, 150, 80);
menu.RestartR = new Rect(565, 500, 150, 80);
menu.NextR = new Rect(730, 500, 150, 80);
GameObject[] sharks = new GameObject[6];
for (int i = 0; i < sharks.Length; i++)
{
	sharks[i] = new GameObject("Shark" + (i + 1));
	sharks[i].AddComponent<SharkDie>();
	sharks[i].AddComponent<sharkMove>();
	sharks[i].AddComponent<Rigidbody>();
}

// Start runs on each new script and then Update and OnGUI run in the same frame, so PrintDrawn
// already has this frame's drawing.
Engine.Frame(0.5f);
Console.WriteLine("Level_01, HUD:");
PrintDrawn();
foreach (GameObject shark in sharks)
{
	for (int hit = 0; hit < 5; hit++)
	{
		// With DontRequireReceiver, no warning is logged when no script has DIE. Each of the five
		// messages gets its own 0.1 s frame.
		shark.SendMessage("DIE", SendMessageOptions.DontRequireReceiver);
		Engine.Frame(0.1f);
	}
}
// Four more frames add 0.4 s of game time, so timed destroys and coroutine steps that are still
// pending can fall due.
for (int frame = 0; frame < 4; frame++)
{
	Engine.Frame(0.1f);
}
Console.WriteLine("Level_01, all sharks down:");
PrintDrawn();
Console.WriteLine("SavedLevel " + PlayerPrefs.GetInt("SavedLevel") + ", totalScore " + PlayerPrefs.GetInt("totalScore"));

Engine.Load("Level_select");
GameObject camera = new GameObject("Main Camera");
camera.tag = "MainCamera";
camera.AddComponent<Camera>();
camera.transform.position = new Vector3(0, 0, -10);
MenuLevelLock1 select = new GameObject("LevelSelect").AddComponent<MenuLevelLock1>();
for (int level = 1; level <= 6; level++)
{
	GameObject unlocked = new GameObject("Level0" + level + "_button");
	// Level 1 sits at x = -2, level 2 at 0 and level 3 at 2. Each collider is a unit box, so only
	// level 2's box lies on the ray through the screen centre.
	unlocked.transform.position = new Vector3(2 * (level - 2), 0, 0);
	// Physics.Raycast skips disabled colliders until something enables them.
	unlocked.AddComponent<Collider>().enabled = false;
	GameObject locked = new GameObject("Level0" + level + "_locked");
	typeof(MenuLevelLock1).GetField("level" + level + "Unlocked").SetValue(select, unlocked);
	typeof(MenuLevelLock1).GetField("level" + level + "Locked").SetValue(select, locked);
}
Console.WriteLine("Level_select: tap Level02_button");
// The centre (640, 400) gives a ray along +z from (0, 0, -10). It meets only the Level02_button
// box, at distance 9.5. The click lasts one frame.
Engine.Click(Screen.width / 2, Screen.height / 2);
Engine.Frame(0.1f);
// A load asked for during that frame takes effect at its end.
Console.WriteLine("Loaded level: " + Application.loadedLevelName);

static void PrintDrawn()
{
	foreach (Drawing drawing in Engine.drawn)
	{
		Console.WriteLine("  " + drawing.kind + " \"" + drawing.text + "\" at (" + drawing.rect.x + ", " + drawing.rect.y + ", " + drawing.rect.width + ", " + drawing.rect.height + ")");
	}
}
