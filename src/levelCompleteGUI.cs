/*
 * Shows the level-complete menu once the static isComplete flag is set elsewhere. It freezes time,
 * hides the Control object and draws a panel with main menu and restart buttons, plus a next-level
 * button on every level except Level_06. It also activates an ad object and raises the SavedLevel
 * preference to the number of the finished level.
 */
using UnityEngine;

public class levelCompleteGUI : MonoBehaviour 
{
	// Variables
	private float native_width = 1280;
	private float native_height = 800;
	public GUIStyle backS;
	public Rect backR;
	public GUIStyle MainMenuS;
	public Rect MainMenuR;
	public GUIStyle RestartS;
	public Rect RestartR;
    public GUIStyle NextS;
    public Rect NextR;
	public float myTimer;
	public static bool isComplete;
	public GameObject Control;
    public GameObject ad;
    public bool adToggle;

	
	void Start()
	{

        ad.SetActive(false);
        adToggle = true;
		// The flag is static and carries over scene loads, so clearing it here and restoring
		// timeScale to 1 undoes the pause left by a completed level.
		isComplete = false;
		
		Time.timeScale = 1;
	}	
	
	void OnGUI () 
	{
		// The GUI is laid out for 1280 by 800 and scaled to the real screen; at 1920 by 1200 both
		// factors are 1.5. A depth of -1000 draws this over GUI with a higher depth.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
		GUI.depth = -1000;

        if (isComplete == true)
        {
            Time.timeScale = 0;

            GUI.Box(backR, "", backS);
            if (GUI.Button(MainMenuR, "", MainMenuS))
            {
                ad.SetActive(false);
                Application.LoadLevel("Main_menu");
            }

            if (GUI.Button(RestartR, "", RestartS))
            {
                ad.SetActive(false);
                Application.LoadLevel(Application.loadedLevel);
            }

            if (Application.loadedLevelName.Equals("Level_06") != true) // if not at the last level
            {
                if (GUI.Button(NextR, "", NextS))
                {
                    ad.SetActive(false);
                    // The next level is the following build index, so this button relies on the
                    // next level sitting at that index.
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
            }

            ad.SetActive(true);
        }
	}

	
	void Update()
	{
		if (isComplete == true)
		{
			Time.timeScale = 0;
			Control.SetActive(false);
			
			// saving the level
			if(Application.loadedLevelName.Equals("Level_01") == true && PlayerPrefs.GetInt("SavedLevel") < 1)
				PlayerPrefs.SetInt("SavedLevel", 1); // set saved level to 1, which means it has unlocked level 2.
			
			// Progress only goes up, never down. With SavedLevel 3, finishing Level_02 leaves it
			// at 3, while finishing Level_03 with SavedLevel 2 stores 3.
			if(Application.loadedLevelName.Equals("Level_02") == true && PlayerPrefs.GetInt("SavedLevel") < 2) // if we are at Level 2
				PlayerPrefs.SetInt("SavedLevel", 2);
			
			if(Application.loadedLevelName.Equals("Level_03") == true && PlayerPrefs.GetInt("SavedLevel") < 3)
				 PlayerPrefs.SetInt("SavedLevel", 3);
			
			if(Application.loadedLevelName.Equals("Level_04") == true && PlayerPrefs.GetInt("SavedLevel") < 4)
				 PlayerPrefs.SetInt("SavedLevel", 4);
			
			if(Application.loadedLevelName.Equals("Level_05") == true && PlayerPrefs.GetInt("SavedLevel") < 5)
					 PlayerPrefs.SetInt("SavedLevel", 5);

			if (Application.loadedLevelName.Equals("Level_06") == true && PlayerPrefs.GetInt("SavedLevel") < 6)
				PlayerPrefs.SetInt("SavedLevel", 6);
		}
	}

}
