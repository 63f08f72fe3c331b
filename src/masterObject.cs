/*
 * Runs each level round. It counts a time limit down from myTimer, draws score, total, timer, kill
 * and shark counts, and holds the static score that pickups and the IncScore message add to. For
 * each named level, Update sets the shark count. Once currentScore reaches 100 per shark, it
 * pauses time, adds the score to the saved totalScore and sets levelCompleteGUI.isComplete. When
 * the timer drops below zero, OnGUI pauses the game and shows a game-over panel with main menu and
 * restart buttons and an ad object.
 */
using UnityEngine;

public class masterObject : MonoBehaviour 
{
	/// <summary>
	/// Static, so the value outlives scene loads. Start resets both.
	/// </summary>
	public static int killed;
	/// <summary>
	/// This is static and shared with the pickup scripts, which add their ballValue to it directly.
	/// </summary>
	public static int currentScore;
	public GUIStyle font;

	public float offsetY = 40;
	public float sizex = 100;
	public float sizey = 40;
	
	public float offsetY1 = 40;
	public float sizex1 = 300;
	public float sizey1 = 80;
	
	public float offsetY2 = 40;
	public float sizex2 = 300;
	public float sizey2 = 80;
	
	public float offsetY3 = 40;
	public float sizex3 = 300;
	public float sizey3 = 80;
	
	public float offsetY4 = 40;
	public float sizex4 = 300;
	public float sizey4 = 80;
	
	/// <summary>
	/// Seconds left in the round; Update counts it down.
	/// </summary>
	public float myTimer = 25;
	
	// Variables
	private float native_width = 1280;
	private float native_height = 800;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
	public GUIStyle backS;
	public Rect backR;
	
	public ballFall inst;
	public object totalScore;
	public object totaldistance;
	public int temp;
	public int trmp1 = 0;
	public int shark = 0;
	public GameObject Control;
    public bool isComplete = false;

	
	public bool score = true;
    public bool adToggle;
    public GameObject gameOverAd;
	
	void Start()
	{
        adToggle = true;
		currentScore = 0;
		killed = 0;
        gameOverAd.SetActive(false);
	}	
	
	void OnGUI()
	{
			
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
			
		// Boxes are placed at Screen.width/7 minus the box width divided by 1.5. At width 1280
		// with sizex 100, that is about 182.9 - 66.7 = 116.2, before the matrix scaling.
		GUI.Box (new Rect(Screen.width/7 - sizex/1.5f, offsetY, sizex, sizey), "Score: " + currentScore, font);
		GUI.Box (new Rect(Screen.width/7 - sizex1/1.5f, offsetY1, sizex1, sizey1), "TotalScore: " + temp, font);		
		GUI.Box(new Rect(Screen.width / 7 - sizex1 / 1.5f, offsetY2, sizex2,  sizey2), "Timer: " + Mathf.RoundToInt(myTimer), font);
		GUI.Box (new Rect(Screen.width/7 - sizex3/1.5f, offsetY3, sizex3, sizey3), "Killed: " + killed, font);
		GUI.Box (new Rect(Screen.width/7 - sizex3/1.5f, offsetY4, sizex4, sizey4), "Sharks: " + shark, font);
		
		// A negative timer means time ran out. Setting timeScale to 0 makes Time.deltaTime 0, so
		// frame-time movement stops while the panel waits for a button.
		if (myTimer < 0) 
		{
			Time.timeScale = 0;
			GUI.Box (backR, "", backS);
			if (GUI.Button (MainMenuR, "", MainMenuS))
				Application.LoadLevel(0);

			if (GUI.Button(RestartR, "", RestartS))
				Application.LoadLevel(Application.loadedLevel);

            gameOverAd.SetActive(true); // pop up the GameOver ad!
			}
	}

	/// <summary>
	/// Receives the message a ball sends once it is dead. Each kill is worth 100, which matches the
	/// 100-per-shark targets in Update.
	/// </summary>
	void IncScore()
	{
		currentScore += 100;
		killed++;
	}
	
	void Update()
	{
		// The timer counts down only while it is positive, so it stops just below zero, and OnGUI
		// reads that as time out.
		if (myTimer > 0)
		{
			myTimer -= Time.deltaTime;
		}
		
		// Disables the Control object once time is up, including when the timer lands exactly on
		// zero.
		if (myTimer <= 0)
			Control.SetActive(false);
		
		// the level check itself!
		if (Application.loadedLevelName == "Level_01")
		{
			// The shark count is reassigned every frame for the HUD, and the target score below is
			// this count times 100.
			shark = 6;
			// The level completes once the score reaches the target. The target is 100 per shark,
			// so 6 sharks means 600. The score flag makes the total-score save happen once.
			if (currentScore >= 600 && score == true)
			{
				Time.timeScale = 0;
				
				// temp stays 0 until a level completes, so the TotalScore box shows 0 during play.
				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);
				
				// This static flag is read by levelCompleteGUI, which shows its menu and records
				// the unlocked progress.
				levelCompleteGUI.isComplete = true;
				

				score = false;
			}
		}
		
		if (Application.loadedLevelName == "Level_02")
		{			
			shark = 9;
			if (currentScore >= 900 && score == true)
			{
				Time.timeScale = 0;
                levelCompleteGUI.isComplete = true;
				
				// Example: a saved total of 600 from Level_01 plus 900 here gives 1500, which is
				// stored and shown as TotalScore.
				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);				
								
				score = false;
			}
		}
		
		if (Application.loadedLevelName == "Level_03")
		{			
			shark = 11;
			if (currentScore >= 1100 && score == true)
			{
				Time.timeScale = 0;
				
				levelCompleteGUI.isComplete = true;
				
				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);	
				
				
				score = false;
			}
		}
		
		if (Application.loadedLevelName == "Level_04")
		{			
			shark = 14;
			if (currentScore >= 1400 && score == true)
			{
				Time.timeScale = 0;
				levelCompleteGUI.isComplete = true;

				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);

				score = false;
			}
		}
		
		if (Application.loadedLevelName == "Level_05")
		{			
			shark = 15;
			if (currentScore >= 1500 && score == true)
			{
				Time.timeScale = 0;
				
				levelCompleteGUI.isComplete = true;
				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);	

				score = false;
			}		
		}

		// A scene whose name is not Level_01 to Level_06 has no completion check, so only the
		// timer ends it.
		if (Application.loadedLevelName == "Level_06")
		{			
			shark = 16;
			if (currentScore >= 1600 && score == true)
			{
				Time.timeScale = 0;
				
				levelCompleteGUI.isComplete = true;

				temp = PlayerPrefs.GetInt("totalScore");
				temp += currentScore;
				PlayerPrefs.SetInt("totalScore", temp);

				score = false;
			}		
		}
		
	
	}	
}
