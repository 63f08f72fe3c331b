/*
 * Drives a level-select screen: Start reads the stored progress number once and sets at most one
 * progress flag, Update reapplies the matching locked or unlocked objects every frame and turns
 * mouse clicks on named colliders into scene loads, and OnGUI draws a scaled background and two
 * buttons back to the main menu. The flags are the only state Start hands to Update, so a change
 * to the stored value takes effect only after the scene is loaded again.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelLock1 : MonoBehaviour
{
	/// <summary>
	/// Each level has an unlocked and a locked object; Update shows one, hides the other, and
	/// switches the unlocked object's Collider so mouse raycasts can or cannot hit it.
	/// </summary>
	public GameObject level1Unlocked;

	public GameObject level1Locked;

	public GameObject level2Unlocked;

	public GameObject level2Locked;

	public GameObject level3Unlocked;

	public GameObject level3Locked;

	public GameObject level4Unlocked;

	public GameObject level4Locked;

	public GameObject level5Unlocked;

	public GameObject level5Locked;

	public GameObject level6Unlocked;

	public GameObject level6Locked;

	/// <summary>
	/// Progress flags filled by Start; being public they can also be ticked in the Inspector, and
	/// when several are true their Update blocks all run in order.
	/// </summary>
	public bool levelReached1;

	public bool levelReached2;

	public bool levelReached3;

	public bool levelReached4;

	public bool levelReached5;

	public bool levelReached6;

	public bool levelReached0;

	/// <summary>
	/// Copy of the stored progress number, read once in Start.
	/// </summary>
	private int savedLevel = 0;

	public GUIStyle Back1s;

	public Rect Back1r;

	/// <summary>
	/// Design resolution that the GUI rects are laid out in; OnGUI scales from it to the real
	/// screen.
	/// </summary>
	private float native_width = 1280f;

	private float native_height = 800f;

	public Texture2D backgrnd;

	public Rect backgrndR;

	public GUIStyle Back2s;

	public Rect Back2r;

	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 when the key is absent, so a first run lands in the
		// levelReached0 case; a value below 0 or above 6 sets no flag, and Update then leaves
		// every level object as the scene placed it.
		savedLevel = PlayerPrefs.GetInt("SavedLevel");
		if (savedLevel == 0)
		{
			levelReached0 = true;
		}
		if (savedLevel == 1)
		{
			levelReached1 = true;
		}
		if (savedLevel == 2)
		{
			levelReached2 = true;
		}
		if (savedLevel == 3)
		{
			levelReached3 = true;
		}
		if (savedLevel == 4)
		{
			levelReached4 = true;
		}
		if (savedLevel == 5)
		{
			levelReached5 = true;
		}
		if (savedLevel == 6)
		{
			levelReached6 = true;
		}
	}

	public virtual void Update()
	{
		// Reaching level N opens levels 1 to N+1: a stored value of 3 sets levelReached3, whose
		// block activates levels 1 to 4. These blocks only ever unlock, and they repeat every
		// frame.
		if (true == levelReached1)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
		}
		if (true == levelReached2)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.GetComponent<Collider>().enabled = true;
		}
		if (true == levelReached3)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.GetComponent<Collider>().enabled = true;
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.GetComponent<Collider>().enabled = true;
		}
		if (true == levelReached4)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.GetComponent<Collider>().enabled = true;
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.GetComponent<Collider>().enabled = true;
			level5Unlocked.SetActive(true);
			level5Locked.SetActive(false);
			level5Unlocked.GetComponent<Collider>().enabled = true;
		}
		if (true == levelReached5)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.GetComponent<Collider>().enabled = true;
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.GetComponent<Collider>().enabled = true;
			level5Unlocked.SetActive(true);
			level5Locked.SetActive(false);
			level5Unlocked.GetComponent<Collider>().enabled = true;
			level6Unlocked.SetActive(true);
			level6Locked.SetActive(false);
			level6Unlocked.GetComponent<Collider>().enabled = true;
		}
		// The else pairs only with this levelReached6 check, so the levelReached0 branch runs
		// whenever levelReached6 is false, even if a flag for 1 to 5 is also true, and then
		// relocks levels 2 to 4.
		if (true == levelReached6)
		{
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(true);
			level2Locked.SetActive(false);
			level2Unlocked.GetComponent<Collider>().enabled = true;
			level3Unlocked.SetActive(true);
			level3Locked.SetActive(false);
			level3Unlocked.GetComponent<Collider>().enabled = true;
			level4Unlocked.SetActive(true);
			level4Locked.SetActive(false);
			level4Unlocked.GetComponent<Collider>().enabled = true;
			level5Unlocked.SetActive(true);
			level5Locked.SetActive(false);
			level5Unlocked.GetComponent<Collider>().enabled = true;
			level6Unlocked.SetActive(true);
			level6Locked.SetActive(false);
			level6Unlocked.GetComponent<Collider>().enabled = true;
		}
		else if (levelReached0 == true)
		{
			// With no progress only level 1 is open; levels 2 to 4 show their locked objects and
			// their unlocked objects' colliders are off, while levels 5 and 6 are left as they
			// are.
			level1Unlocked.SetActive(true);
			level1Locked.SetActive(false);
			level1Unlocked.GetComponent<Collider>().enabled = true;
			level2Unlocked.SetActive(false);
			level2Locked.SetActive(true);
			level2Unlocked.GetComponent<Collider>().enabled = false;
			level3Unlocked.SetActive(false);
			level3Locked.SetActive(true);
			level3Unlocked.GetComponent<Collider>().enabled = false;
			level4Unlocked.SetActive(false);
			level4Locked.SetActive(true);
			level4Unlocked.GetComponent<Collider>().enabled = false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			// Casts from the main camera through the cursor, reaching at most 20 units; only the
			// first collider hit is checked, and its GameObject name picks the scene to load.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 20f))
			{
				if (hit.collider.name == "Level01_button")
				{
					Application.LoadLevel("Level_01");
				}
				if (hit.collider.name == "Level02_button")
				{
					Application.LoadLevel("Level_02");
				}
				if (hit.collider.name == "Level03_button")
				{
					Application.LoadLevel("Level_03");
				}
				if (hit.collider.name == "Level04_button")
				{
					Application.LoadLevel("Level_04");
				}
				if (hit.collider.name == "Level05_button")
				{
					Application.LoadLevel("Level_05");
				}
				if (hit.collider.name == "Level06_button")
				{
					Application.LoadLevel("Level_06");
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		// Scale from the 1280x800 layout to the screen: a 1920x1200 screen gives 1.5 on both axes,
		// while another aspect ratio stretches the GUI unevenly.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1f));
		// A lower depth draws this GUI on top of OnGUI output from scripts with a higher depth.
		GUI.depth = -1000;
		GUI.DrawTexture(backgrndR, backgrnd);
		// Both buttons have empty labels, so their look comes only from their GUIStyles, and both
		// load the same scene.
		if (GUI.Button(Back2r, string.Empty, Back2s))
		{
			Application.LoadLevel("Main_menu");
		}
		if (GUI.Button(Back1r, string.Empty, Back1s))
		{
			Application.LoadLevel("Main_menu");
		}
	}

	public virtual void Main()
	{
	}

	public MenuLevelLock1()
	{
	}
}
