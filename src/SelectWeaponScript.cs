/*
 * Runs a weapon shop screen that previews one weapon at a time and lets the player spend a saved
 * score to unlock weapons. Start loads the score from PlayerPrefs. Update shows only the selected
 * entry of weaponArray. OnGUI draws the score, the previous and next buttons that change
 * weaponIndex, and, for slots 1 to 4, a price, an equip button and a back button. A purchase
 * writes an ownership flag and the reduced score back to PlayerPrefs.
 */
using UnityEngine;

public class SelectWeaponScript : MonoBehaviour {
	/// <summary>
	/// Design resolution the GUI rects are laid out in; OnGUI scales by screen size over these, so
	/// a 2560x1600 screen draws everything twice as large.
	/// </summary>
	private float native_width = 1280f;

	private float native_height = 800f;

	public int weapon2Price = 250;
	public int weapon3Price = 400;
	public int weapon4Price = 500;
	public int weapon5Price = 650;
	
	/// <summary>
	/// Slot 0 has no price or equip button; slots 1 to 4 map to weapon2Price through weapon5Price.
	/// </summary>
	public int weaponIndex;
	public GameObject [] weaponArray;
	
	public GUIStyle next;
	public Rect nextR;
	public GUIStyle previous;
	public Rect previousR;
	public GUIStyle equips;
	public Rect equipR;
	public GUIStyle Backs;
	public Rect BackR;
	
	public int temp;
	public int totalScore;//total amount with each kill increasing
	public int totalScore1 ;
	
	public float offsetY= 40;//var for how far from top the button is
	public float sizex= 100;
	public float sizey= 40;

	public float offsetY1= 40;//var for how far from top the button is
	public float sizex1 = 300;
	public float sizey1 = 80;
	
	void Start () {
		weaponIndex = 0;
		// The score is read once here; each purchase updates this field and PlayerPrefs together
		// so they stay in step.
		totalScore = PlayerPrefs.GetInt("totalScore");
	}
	
	void Update () {
		Debug.Log("Score" + totalScore);
		// Repeated every frame, so only the element at weaponIndex stays active.
		for ( int i = 0; i < weaponArray.Length; i++ )
		{
			if ( i == weaponIndex )
			{
				weaponArray[i].SetActive(true);
			}
			else
			{
				weaponArray[i].SetActive(false);
			}
		}
	}
	
	void OnGUI() 
	{	
		float resize_width = Screen.width / native_width;
		float resize_height = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, 
		                           new Vector3(resize_width, resize_height, 1)); 
		
		GUI.Box(new Rect((Screen.width/2)-(sizex1/2),offsetY1,sizex1,sizey1),"TotalScore:" + totalScore);

		if (GUI.Button(nextR, "", next)) 
		{
			// Next wraps from 4 to 0 and previous from 0 to 4, a fixed cycle of five slots that
			// does not depend on weaponArray.Length.
			if (weaponIndex == 4) 
			{
					weaponIndex = 0;
			} 
			else 
			{
					weaponIndex += 1;
			}
		}
		if (GUI.Button(previousR, "", previous)) 
		{
			if (weaponIndex == 0) 
			{
					weaponIndex = 4;
			} 
			else 
			{
					weaponIndex -= 1;
			}
		}
		if (weaponIndex == 1) 
		{
			GUI.Box(new Rect((Screen.width/2)-(sizex/2),offsetY,sizex,sizey),"Price:"+ weapon2Price);
			// A flag value of 1 marks the weapon as owned, and the equip button is then no longer
			// drawn for this slot, so it cannot be bought twice.
			if (PlayerPrefs.GetInt("ShotEquip") != 1) 
			{
				if (GUI.Button(equipR, "", equips))
				{
					// A score equal to the price buys the weapon.
					if (weapon2Price <= totalScore) 
					{
						PlayerPrefs.SetInt("ShotEquip", 1);
						// With 300 points and a price of 250, the score drops to 50 and is saved
						// at once; with 249 nothing happens.
						totalScore = totalScore - weapon2Price;
						PlayerPrefs.SetInt("totalScore" , totalScore);
					}
				}
			}
			// The back button is only drawn on slots 1 to 4, not on slot 0.
			if(GUI.Button(BackR, "", Backs))
			{
				Application.LoadLevel("Main_menu");
			}
		}
		if (weaponIndex == 2) 
		{
			GUI.Box(new Rect((Screen.width/2)-(sizex/2),offsetY,sizex,sizey),"Price:"+ weapon3Price);
			// Same purchase flow as slot 1, keyed on PistolEquip and weapon3Price.
			if (PlayerPrefs.GetInt("PistolEquip") != 1) 
			{
				if (GUI.Button(equipR, "", equips))
				{
					if (weapon3Price <= totalScore) 
					{
						PlayerPrefs.SetInt("PistolEquip", 1);
						totalScore = totalScore - weapon3Price;
						PlayerPrefs.SetInt("totalScore" , totalScore);
					}
				}
			}
			if(GUI.Button(BackR, "", Backs))
			{
				Application.LoadLevel("Main_menu");
			}
		}
		if (weaponIndex == 3) 
		{
			GUI.Box(new Rect((Screen.width/2)-(sizex/2),offsetY,sizex,sizey),"Price:"+ weapon4Price);
			if (PlayerPrefs.GetInt("GrenadeEquip") != 1) 
			{
				if (GUI.Button(equipR, "", equips))
				{
					if (weapon4Price <= totalScore) 
					{
						PlayerPrefs.SetInt("GrenadeEquip", 1);
						totalScore = totalScore - weapon4Price;
						PlayerPrefs.SetInt("totalScore" , totalScore);
					}
				}
			}
			if(GUI.Button(BackR, "", Backs))
			{
				Application.LoadLevel("Main_menu");
			}
		}
		if (weaponIndex == 4) 
		{
			GUI.Box(new Rect((Screen.width/2)-(sizex/2),offsetY,sizex,sizey),"Price:"+ weapon5Price);
			if (PlayerPrefs.GetInt("SniperEquip") != 1) 
			{
				if (GUI.Button(equipR, "", equips))
				{
					if (weapon5Price <= totalScore) 
					{
						PlayerPrefs.SetInt("SniperEquip", 1);
						totalScore = totalScore - weapon5Price;
						PlayerPrefs.SetInt("totalScore" , totalScore);
					}
				}
			}
			if(GUI.Button(BackR, "", Backs))
			{
				Application.LoadLevel("Main_menu");
			}
		}
	}
}
