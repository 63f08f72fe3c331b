using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh, builds the objects that its scene would hold and runs frames.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Restart();
		Engine.levels = new string[] { "Main_menu", "Level_select", "Level_01", "Level_02", "Level_03", "Level_04", "Level_05", "Level_06" };
		UnityEngine.Advertisements.Advertisement.ready = false;
		Heyzap.HZInterstitialAd.available = false;
		Heyzap.HZVideoAd.available = false;
		PauseG.isPaused = false;
	}

	protected static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Frames(int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(seconds);
		}
	}

	/// <summary>
	/// Clicks the middle of a GUI rect (1280 x 800, so GUI and screen units agree) in the next frame.
	/// </summary>
	protected static void Tap(Rect rect)
	{
		Engine.Click(rect.x + rect.width / 2, Screen.height - rect.y - rect.height / 2);
		Engine.Frame(0.1f);
	}

	protected static List<string> Texts()
	{
		return Engine.drawn.Select(d => d.text).ToList();
	}

	protected static int Count(string name)
	{
		return Engine.objects.Count(o => o.name == name);
	}
}

/// <summary>
/// Stands for a scene object that only receives messages, counting them by name.
/// </summary>
public class Receiver : MonoBehaviour
{
	public List<string> got = new List<string>();

	void EnemyDodge()
	{
		got.Add("EnemyDodge");
	}

	void IncScore()
	{
		got.Add("IncScore");
	}
}
