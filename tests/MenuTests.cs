/*
 * Covers the menu screens: the pause button, an experience-priced loadout, the loading screen,
 * mute, ad-provider choice, the quit dialog and a score-priced weapon shop. Each screen is built
 * on bare objects and run for a frame, then driven with Tap on its rects. Purchases are checked
 * through PlayerPrefs and the screen through the drawn GUI items and their texts. SceneTest's
 * constructor leaves every ad provider unavailable, so each ad test turns on only the providers it
 * needs.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void PauseMenuButtonShowsOnlyWhilePausedAndLeavesWithTheGyroOff()
	{
		// The pause state and gyro are reached through Msp.MSPControl. Nothing may be drawn until
		// PauseStatus is true.
		PauseJS pause = Make<PauseJS>("Pause");
		pause.Msp = pause.gameObject.AddComponent<MSPFps_JS>();
		pause.Msp.MSPControl.Gyro = new Gyroscope();
		pause.Msp.MSPControl.Gyro.enabled = true;
		Engine.Frame(0.1f);
		Assert.Empty(Engine.drawn);
		pause.Msp.MSPControl.PauseStatus = true;
		Engine.Frame(0.1f);
		Drawing menu = Engine.drawn.Find(d => d.text == "Menu");
		// The rect is centred across the 1280-wide screen: 256 + 768 / 2 = 640.
		Assert.Equal(new Rect(256, 360, 768, 80), menu.rect);
		Tap(menu.rect);
		Assert.False(pause.Msp.MSPControl.Gyro.enabled);
		Assert.Equal("demoPkg", Application.loadedLevelName);
	}

	/// <summary>
	/// Five weapon objects are placed at z = 10, 20, 30, 40, 50. The three equip rects share one
	/// spot, so a single tap hits whichever equip button is drawn.
	/// </summary>
	EquipScript BuildLoadout(int experience)
	{
		PlayerPrefs.SetInt("TotalExperience", experience);
		string[] weapons = { "AK47", "M9", "MP5", "M16", "MK11" };
		for (int i = 0; i < weapons.Length; i++)
		{
			new GameObject(weapons[i]).transform.position = new Vector3(0, 0, 10 * (i + 1));
		}
		EquipScript loadout = Make<EquipScript>("Camera");
		loadout.NextR = new Rect(0, 0, 100, 50);
		loadout.PreviousR = new Rect(100, 0, 100, 50);
		loadout.ScopeR = new Rect(200, 0, 100, 50);
		loadout.EqScopeR = loadout.EqShotR = loadout.EqSniperR = new Rect(300, 0, 100, 50);
		loadout.BackR = new Rect(400, 0, 100, 50);
		Engine.Frame(0.1f);
		return loadout;
	}

	[Fact]
	public void LoadoutBuysAWeaponWithExperienceAndListsIt()
	{
		// With 2000 XP, Next shows weapon 2 at 500 XP. Buying it sets ShotEquip and leaves 1500,
		// and a second tap must not charge again.
		EquipScript loadout = BuildLoadout(2000);
		Assert.Contains("XP: 2000", Texts());
		Tap(loadout.NextR);
		Assert.Equal(2, loadout.weaponNum);
		Assert.Contains("Price: 500 XP", Texts());
		Tap(loadout.EqShotR);
		Assert.Equal(1, PlayerPrefs.GetInt("ShotEquip"));
		Engine.Frame(0.1f);
		Assert.Contains("XP: 1500", Texts());
		Assert.Contains("Purchased", Texts());
		Assert.Contains("M9-Pistol", Texts());
		Tap(loadout.EqShotR);
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalExperience"));
		float before = loadout.transform.position.z;
		Engine.Frame(0.1f);
		// Each frame moves the camera 20% of the remaining gap toward z = 19.4; from 0, one frame
		// gives 3.88.
		Assert.Equal(before + (19.4f - before) * 0.2f, loadout.transform.position.z, 3);
		Tap(loadout.BackR);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadoutWrapsHidesUnaffordableWeaponsAndSellsTheScopeOnce()
	{
		// Previous from weapon 1 wraps to 5, priced 3000, which 1200 XP cannot buy; Next then
		// wraps back to 1.
		EquipScript loadout = BuildLoadout(1200);
		Tap(loadout.PreviousR);
		Assert.Equal(5, loadout.weaponNum);
		Assert.Contains("Price: 3000 XP", Texts());
		Tap(loadout.EqSniperR);
		Assert.Equal(0, PlayerPrefs.GetInt("SniperEquip"));
		Tap(loadout.NextR);
		Assert.Equal(1, loadout.weaponNum);
		Tap(loadout.ScopeR);
		Assert.Contains("Scope Price: 1000", Texts());
		// The scope costs 1000 and sells once: two taps leave 1200 - 1000 = 200.
		Tap(loadout.EqScopeR);
		Assert.Equal(1, PlayerPrefs.GetInt("ScopePurchased"));
		Tap(loadout.EqScopeR);
		Assert.Equal(200, PlayerPrefs.GetInt("TotalExperience"));
	}

	[Fact]
	public void LoadingScreenShowsProgressWhileTheLevelLoads()
	{
		LoadingScript loading = Make<LoadingScript>("Loading");
		loading.back = new GameObject("Back");
		loading.text = new GameObject("Text");
		GUIText text = loading.text.AddComponent<GUIText>();
		loading.progEmp = new GameObject("Empty");
		loading.progDone = new GameObject("Done");
		Engine.Frame(0.1f);
		// All loading visuals start hidden.
		Assert.False(loading.back.activeSelf || loading.text.activeSelf || loading.progDone.activeSelf);
		loading.LevelSelected("Level_04");
		Engine.Frame(0.1f);
		Assert.True(loading.back.activeSelf && loading.progEmp.activeSelf && loading.progDone.activeSelf);
		// Progress text and bar width follow the load: 0%, then 60% with the bar scaled to 0.6,
		// and the level itself only after two more frames.
		Assert.Equal("Loading Progress 0%", text.text);
		Frames(2);
		Assert.Equal("Loading Progress 60%", text.text);
		Assert.Equal(0.6f, loading.progDone.transform.localScale.x, 3);
		Assert.Equal("", Application.loadedLevelName);
		Frames(2);
		Assert.Equal("Level_04", Application.loadedLevelName);
	}

	[Fact]
	public void MuteAndUnmuteReachTheAudioOnTheNextUpdate()
	{
		Mute mute = Make<Mute>("Music");
		AudioSource audio = mute.gameObject.AddComponent<AudioSource>();
		Engine.Frame(0.1f);
		// The mute only reaches the AudioSource on the next frame, and unmute works the same way.
		mute.gameObject.SendMessage("MUTE", SendMessageOptions.RequireReceiver);
		Assert.False(audio.mute);
		Engine.Frame(0.1f);
		Assert.True(audio.mute);
		mute.UNMUTE();
		Engine.Frame(0.1f);
		Assert.False(audio.mute);
	}

	[Fact]
	public void AdsMakeOneRequestEachFallingBackToAdsManager()
	{
		Make<OverAd>("GameOverAd");
		Make<completeAd>("CompleteAd");
		Make<pauseAdsa>("PauseAd");
		Frames(3);
		// With no provider available, each ad object makes exactly one AdsManager request over
		// three frames and logs nothing else.
		Assert.Equal(3, Engine.log.FindAll(line => line == "Ad asked for: AdsManager interstitial").Count);
		Assert.Equal(3, Engine.log.Count);
	}

	[Fact]
	public void AdsPreferUnityAdsThenHeyzap()
	{
		// With only the Heyzap interstitial available, OverAd uses it and completeAd still goes to
		// AdsManager. With only Heyzap video, pauseAdsa uses the video.
		Heyzap.HZInterstitialAd.available = true;
		Make<OverAd>("GameOverAd");
		Make<completeAd>("CompleteAd");
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "Ad asked for: Heyzap interstitial", "Ad asked for: AdsManager interstitial" }, Engine.log);
		Engine.log.Clear();
		Heyzap.HZInterstitialAd.available = false;
		Heyzap.HZVideoAd.available = true;
		Make<pauseAdsa>("PauseAd");
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "Ad asked for: Heyzap video" }, Engine.log);
		UnityEngine.Advertisements.Advertisement.ready = true;
		Make<OverAd>("GameOverAd");
		Engine.Frame(0.1f);
		// Index 1 is the new OverAd's request; index 0 still holds the earlier video entry.
		Assert.Equal("Ad asked for: Unity Ads", Engine.log[1]);
	}

	[Fact]
	public void QuitDialogOpensOnEscapeAndQuitsOnYes()
	{
		QuitGame quit = Make<QuitGame>("Quit");
		quit.yesR = new Rect(0, 0, 100, 50);
		quit.noR = new Rect(100, 0, 100, 50);
		Engine.Frame(0.1f);
		Assert.Empty(Engine.drawn);
		Engine.Press(KeyCode.Escape);
		// Escape must pause time and draw two textures, a label and two buttons. No must restore
		// time and clear the dialog, and only Yes may ask to quit.
		Frames(2);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new[] { "Texture", "Texture", "Label", "Button", "Button" }, Engine.drawn.ConvertAll(d => d.kind));
		Tap(quit.noR);
		Engine.Frame(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(Engine.drawn);
		Engine.Press(KeyCode.Escape);
		Frames(2);
		Assert.False(Engine.quitAsked);
		Tap(quit.yesR);
		Assert.True(Engine.quitAsked);
	}

	/// <summary>
	/// totalScore is the currency, and each of the five weapon objects is shown by activating it.
	/// </summary>
	SelectWeaponScript BuildShop(int totalScore)
	{
		PlayerPrefs.SetInt("totalScore", totalScore);
		SelectWeaponScript shop = Make<SelectWeaponScript>("Shop");
		shop.weaponArray = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			shop.weaponArray[i] = new GameObject("Weapon" + i);
		}
		shop.nextR = new Rect(0, 0, 100, 50);
		shop.previousR = new Rect(100, 0, 100, 50);
		shop.equipR = new Rect(200, 0, 100, 50);
		shop.BackR = new Rect(300, 0, 100, 50);
		Engine.Frame(0.1f);
		return shop;
	}

	[Fact]
	public void ShopSellsTheShownWeaponForTheSavedScore()
	{
		// With 400, Next shows only weapon 1 at 250. Buying sets ShotEquip and leaves 150.
		SelectWeaponScript shop = BuildShop(400);
		Assert.Contains("TotalScore:400", Texts());
		Assert.Equal(400, PlayerPrefs.GetInt("totalScore"));
		Tap(shop.nextR);
		Engine.Frame(0.1f);
		Assert.Equal(new[] { false, true, false, false, false }, System.Array.ConvertAll(shop.weaponArray, w => w.activeSelf));
		Assert.Contains("Price:250", Texts());
		Tap(shop.equipR);
		Assert.Equal(1, PlayerPrefs.GetInt("ShotEquip"));
		Assert.Equal(150, PlayerPrefs.GetInt("totalScore"));
		Engine.Frame(0.1f);
		Assert.Equal(5, Engine.drawn.Count);
		Tap(shop.BackR);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void ShopSellsAtExactlyThePriceNotBelowAndWrapsBack()
	{
		// Previous from 0 wraps to 4, then to 3, the grenade. 499 cannot buy it, but exactly 500
		// can, leaving 0. Next twice from 3 goes to 4 and wraps to 0.
		SelectWeaponScript shop = BuildShop(499);
		Tap(shop.previousR);
		Assert.Equal(4, shop.weaponIndex);
		Tap(shop.previousR);
		Tap(shop.equipR);
		Assert.Equal(0, PlayerPrefs.GetInt("GrenadeEquip"));
		shop = BuildShop(500);
		Tap(shop.previousR);
		Tap(shop.previousR);
		Tap(shop.equipR);
		Assert.Equal(1, PlayerPrefs.GetInt("GrenadeEquip"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalScore"));
		Tap(shop.nextR);
		Tap(shop.nextR);
		Assert.Equal(0, shop.weaponIndex);
	}
}
