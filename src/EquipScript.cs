/*
 * Drives a weapon-shop screen: the player pages through five weapons, the camera glides along z
 * toward the selected weapon's model, and an IMGUI panel shows its description, price and a buy
 * button paid from the "TotalExperience" XP stored in PlayerPrefs. Start loads the per-weapon
 * equip keys from PlayerPrefs into booleans. On every pass, OnGUI lets purchases flip those
 * booleans and then writes each one back to its key, so after Start the booleans decide what
 * persists. weaponNum is the shared state: Next and Previous in OnGUI change it, and Update reads
 * it to choose which scene object to approach. The first slot's scope upgrade uses its own apply,
 * equip and count state instead of one boolean.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;

public class EquipScript : MonoBehaviour
{

    /// <summary>
    /// The GUIStyle and Rect fields come in pairs set in the Inspector. Each Rect is in the
    /// 1280x800 layout space that OnGUI scales to the real screen.
    /// </summary>
    public GUIStyle GridBack;
    public Rect GridBackR;

    public GUIStyle WDesc;
    public Rect WDescR;

    public GUIStyle XP;
    public Rect XPR;

    public GUIStyle Price;
    public Rect PriceR;

    public GUIStyle Next;
    public Rect NextR;

    public GUIStyle Previous;
    public Rect PreviousR;

    public GUIStyle Scope;
    public Rect ScopeR;

    public GUIStyle EqScope;
    public Rect EqScopeR;

    public GUIStyle EqShot;
    public Rect EqShotR;

    public GUIStyle EqGrenade;
    public Rect EqGrenadeR;

    public GUIStyle EqSniper;
    public Rect EqSniperR;

    public GUIStyle EqPistol;
    public Rect EqPistolR;

    public GUIStyle Grid1;
    public Rect Grid1R;

    public GUIStyle Grid2;
    public Rect Grid2R;

    public GUIStyle Grid3;
    public Rect Grid3R;

    public GUIStyle Grid4;
    public Rect Grid4R;

    public GUIStyle Grid5;
    public Rect Grid5R;

    public GUIStyle Back;
    public Rect BackR;

    /// <summary>
    /// Reference resolution for the GUI. OnGUI divides the real screen size by these, so a
    /// 2560x1600 screen gives a scale of 2 on both axes.
    /// </summary>
    private float native_width = 1280;
    private float native_height = 800;

    /// <summary>
    /// apply and equip hold the scope state for weapon 1. OnGUI derives equip from the "ScopeEquip"
    /// key and apply, and the scope buttons flip apply.
    /// </summary>
    private bool apply;
    private bool equip;

    /// <summary>
    /// One flag per purchasable weapon in slots 2 to 5. After Start these are the source that OnGUI
    /// writes back to the matching "...Equip" PlayerPrefs keys on every pass.
    /// </summary>
    private bool equipShot;
    private bool equipGrenade;
    private bool equipPistol;
    private bool equipSniper;


    /// <summary>
    /// count makes the clearing of scopeApp in OnGUI run once per press of the scope button: the
    /// press sets it to 1 and the clearing step sets it to 2.
    /// </summary>
    private string scopeApp;
    private int count;


    /// <summary>
    /// The weapon currently shown, from 1 to 5. Next and Previous wrap it, and Update maps it to
    /// the scene objects AK47, M9, MP5, M16 and MK11.
    /// </summary>
    public int weaponNum;

    /// <summary>
    /// Prices in XP, assigned in Start rather than at declaration.
    /// </summary>
    private int ScopePrice;
    private int ShotPrice;
    private int PistolPrice;
    private int GrenadePrice;
    private int SniperPrice;

    //Weapon Description

    private string M4Description = "Weapon: AK-47\n\nRange = 300m\nAccuracy = 95 / 100\nDamage = 40\nScope = No\n";
    /// <summary>
    /// OnGUI shows each description string in the WDesc box for one slot: M4Description for 1, then
    /// these four for slots 2 to 5 in declaration order.
    /// </summary>
    private string ShotDescription = "Weapon: M9-Pistol\n\nRange = 100m\nAccuracy = 50 / 100\nDamage = 20\nPrice = 500\nScope = No\n";
    private string PistolDescription = "Weapon: MP-5\n\nRange = 300m\nAccuracy = 90 / 100\nDamage = 40\nPrice = 1500\nScope = No\n";
    private string GrenadeDescription = "Weapon: M-16\n\nRange = 300m\nAccuracy = 95 / 100\nDamage = 50\nPrice = 1500\nScope = No\n";
    private string SniperDescription = "Weapon: MK-11 Sniper\n\nRange = 1000m\nAccuracy = 100 / 100\nDamage = 100\nScope = Yes\n";

    //Camera Rotation 

    public float RotationSpeed;
    /// <summary>
    /// Recomputed each frame in Update from the selected weapon's position.
    /// </summary>
    private Vector3 targetPosition;
    private Quaternion _lookRotation;
    private Vector3 _direction;

    // Use this for initialization
    void Start()
    {
    
         ScopePrice = 1000;
         ShotPrice = 500;
         PistolPrice = 1500;
         GrenadePrice = 1500;
         SniperPrice = 3000;
         count = 1;
         scopeApp = string.Empty;
         apply = false;

         // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every flag starts
         // false and nothing counts as equipped.
         if (PlayerPrefs.GetInt("ScopeEquip") == 0)
         {
             equip = false;
            }

            if (PlayerPrefs.GetInt("ScopeEquip") == 1)
            {
                equip = true;
            }
            // The weapon flags use != 1, so any stored value other than 1 reads as not equipped,
            // while the scope checks above react only to exactly 0 or 1.
            if (PlayerPrefs.GetInt("ShotEquip") != 1)
            {
                equipShot = false;
            }

            if (PlayerPrefs.GetInt("ShotEquip") == 1)
            {
                equipShot = true;
            }

            if (PlayerPrefs.GetInt("PistolEquip") != 1)
            {
                equipPistol = false;
            }

            if (PlayerPrefs.GetInt("PistolEquip") == 1)
            {
                equipPistol = true;
            }

            if (PlayerPrefs.GetInt("GrenadeEquip") != 1)
            {
                equipGrenade = false;
            }

            if (PlayerPrefs.GetInt("GrenadeEquip") == 1)
            {
                equipGrenade = true;
            }
            if (PlayerPrefs.GetInt("SniperEquip") != 1)
            {
                equipSniper = false;
            }

            if (PlayerPrefs.GetInt("SniperEquip") == 1)
            {
                equipSniper = true;
            }
        
        // Start always resets the view to the first weapon, and RotationSpeed overrides whatever
        // value the Inspector held.
        weaponNum = 1;
        RotationSpeed = 2;

    }

    // Update is called once per frame
    void Update()
    {
        // Each branch looks up its target by name every frame. GameObject.Find returns null when
        // no active object has that name, and the .transform access then throws.
        if (weaponNum == 1)
        {
            targetPosition = GameObject.Find("AK47").transform.position;

            _direction = (targetPosition - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);
            // Only z moves. Lerp with t = deltaTime * RotationSpeed closes a fraction of the
            // remaining gap each frame and aims 0.6 units short of the model's z. At 60 fps and
            // speed 2, t is about 0.033, so a 3-unit gap shrinks to about 2.9 after one frame, and
            // the approach slows as it nears. x and y keep their values.
            transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, targetPosition.z - .6f, Time.deltaTime * RotationSpeed));
        }

        if (weaponNum == 2)
        {
            targetPosition = GameObject.Find("M9").transform.position;

            _direction = (targetPosition - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);
            transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, targetPosition.z - .6f, Time.deltaTime * RotationSpeed));

        }

        if (weaponNum == 3)
        {
            targetPosition = GameObject.Find("MP5").transform.position;

            _direction = (targetPosition - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);
            transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, targetPosition.z - .6f, Time.deltaTime * RotationSpeed));

        }
        if (weaponNum == 4)
        {
            targetPosition = GameObject.Find("M16").transform.position;

            _direction = (targetPosition - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);
            transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, targetPosition.z - .6f, Time.deltaTime * RotationSpeed));

        }
        if (weaponNum == 5)
        {
            targetPosition = GameObject.Find("MK11").transform.position;

            _direction = (targetPosition - transform.position).normalized;

            //create the rotation we need to be in to look at the target
            _lookRotation = Quaternion.LookRotation(_direction);
            transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp(transform.position.z, targetPosition.z - .6f, Time.deltaTime * RotationSpeed));

        }
    
    }
    void OnGUI()
    {
        // Scale factors from the 1280x800 layout to the actual screen. The TRS matrix applies them
        // to every GUI call below, so Rects stay in layout units.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;

        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity,
            new Vector3(rx, ry, 1));

        // Order matters here: equip becomes true only when "ScopeEquip" is 1 and apply was already
        // true from an earlier pass, and apply is raised afterwards. So after the scope is bought
        // with apply true, equip turns true on the next OnGUI pass, which comes soon because Unity
        // calls OnGUI several times per frame.
        if(PlayerPrefs.GetInt("ScopeEquip") == 0 )
        {
            equip = false;
        }

        if (PlayerPrefs.GetInt("ScopeEquip") == 1 && apply == true )
        {
            equip = true;
        }

        if(PlayerPrefs.GetInt("ScopeEquip") == 1)
        {
            apply = true;
        }

        GUI.Box(GridBackR, "Equiped Weapons", GridBack);
        GUI.Box(XPR, "XP: " + PlayerPrefs.GetInt("TotalExperience"), XP);

        // Next and Previous wrap around: Next from 5 goes to 1, and Previous from 1 goes to 5.
        // Update picks up the new value on the following frame.
        if (GUI.Button(NextR, "Next", Next))
        {

            if(weaponNum == 5 )
            {
                weaponNum = 1;
            }
            else
            {
                weaponNum++;
            }
            
        }

        if (GUI.Button(PreviousR, "Previous", Previous))
        {
            if (weaponNum == 1)
            {
                weaponNum = 5;
            }
            else
            {
                weaponNum--;
            }
        }

       

        // While the scope isn't equipped, weapon 1 shows a button labelled with scopeApp. Pressing
        // it flips apply, which shows or hides the scope price and purchase button further down.
        if (weaponNum == 1 && equip == false)
        {
            

            if (GUI.Button(ScopeR, scopeApp, Scope))
            {
                count = 1;
                apply = !apply;
            }
        }

         

        // Runs once after apply becomes true, because count then moves to 2. Another press of the
        // scope button resets count to 1.
        if (apply == true && count == 1)
        {
            scopeApp = string.Empty;
            count = 2;
            
         Debug.Log("1212");
        }

        if (apply == false)
        {
            scopeApp = string.Empty;
        }

        // With the scope active, weapon 1's description is drawn here instead of in the block
        // below. The button that clears "ScopeEquip" appears only while "ScopePurchased" is not 1.
        if (apply == true && equip == true)
        {
            if (weaponNum == 1)
            {
                GUI.Box(WDescR, "Weapon Desciption\n\n\n" + M4Description, WDesc);

                if (PlayerPrefs.GetInt("ScopePurchased") != 1 )
                {
                    if (GUI.Button(EqScopeR, string.Empty, EqScope))
                    {

                        PlayerPrefs.SetInt("ScopeEquip", 0);
                        apply = !apply;

                    }
                }

            }
        }

        // Weapon 1 without the scope: the price shows while apply is true and the scope is
        // unbought, and the purchase button also needs enough XP.
        if (equip == false)
        {
            if (weaponNum == 1)
            {
                GUI.Box(WDescR, "Weapon Desciption\n\n\n" + M4Description, WDesc);

                

                if (PlayerPrefs.GetInt("ScopeEquip") == 0 && apply == true)
                {

                    if (PlayerPrefs.GetInt("ScopePurchased") != 1)
                    {
                        GUI.Box(PriceR, "Scope Price: " + ScopePrice, Price);
                    }
                    if (PlayerPrefs.GetInt("TotalExperience") >= ScopePrice && PlayerPrefs.GetInt("ScopePurchased") != 1 )
                    {

                        if (GUI.Button(EqScopeR, "Equip Scope", EqScope))
                        {





                            // Buying stores both keys and subtracts the price from the XP total,
                            // so with 1200 XP the 1000 scope leaves 200. The equip flag follows on
                            // the next pass through the block at the top of OnGUI.
                            PlayerPrefs.SetInt("ScopeEquip", 1);
                            PlayerPrefs.SetInt("ScopePurchased", 1);
                            int score = PlayerPrefs.GetInt("TotalExperience");
                            score -= ScopePrice;
                            PlayerPrefs.SetInt("TotalExperience", score);


                        }
                    }

                }



            }
        }
        // Slots 2 to 5 share one pattern. The price and buy button appear only while the flag is
        // false, the stored "...Equip" key is not 1 and the "...Purchased" key is not 1. When the
        // flag or the key is on, the box reads "Purchased". The buy button also needs XP at least
        // equal to the price.
        if (weaponNum == 2)
        {
            GUI.Box(WDescR, "Weapon Desciption\n\n\n" + ShotDescription, WDesc);

            if (equipShot == false && PlayerPrefs.GetInt("ShotEquip") != 1)
            {
                if (PlayerPrefs.GetInt("ShotPurchased") != 1)
                {
                    GUI.Box(PriceR, "Price: " + ShotPrice + " XP", Price);

                    if (PlayerPrefs.GetInt("TotalExperience") >= ShotPrice)
                    {
                        if (GUI.Button(EqShotR, "Equip", EqShot))
                        {
                            // Sets the flag and both keys together, then deducts the price: with
                            // 1600 XP the 500 price leaves 1100.
                            equipShot = true;
                            PlayerPrefs.SetInt("ShotEquip", 1);
                            PlayerPrefs.SetInt("ShotPurchased", 1);
                            int score = PlayerPrefs.GetInt("TotalExperience");
                            score -= ShotPrice;
                            PlayerPrefs.SetInt("TotalExperience", score);

                        }
                    }
                }
            }
            else
            {
                GUI.Box(PriceR, "Purchased", Price);
            }
            
            // The Unequip button needs the flag on, the "ShotEquip" key at 1 and "ShotPurchased"
            // not 1. Pressing it clears only the flag, and the write-back at the end of OnGUI then
            // stores 0 for "ShotEquip".
            if (equipShot == true)
            {
                if (PlayerPrefs.GetInt("ShotEquip") == 1 && PlayerPrefs.GetInt("ShotPurchased") != 1)
                {

                    if (GUI.Button(EqShotR, "Unequip", EqShot))
                    {
                        equipShot = false;
                    }

                }
            }

        }
        if (weaponNum == 3)
        {
            GUI.Box(WDescR, "Weapon Desciption\n\n\n" + PistolDescription, WDesc);

            if (equipPistol == false && PlayerPrefs.GetInt("PistolEquip") != 1)
            {

                if (PlayerPrefs.GetInt("PistolPurchased") != 1)
                {
                    GUI.Box(PriceR, "Price: " + PistolPrice + " XP", Price);

                    if (PlayerPrefs.GetInt("TotalExperience") >= PistolPrice)
                    {
                        if (GUI.Button(EqPistolR, "Equip", EqPistol))
                        {

                            // Same purchase step at a price of 1500: 1600 XP leaves 100.
                            equipPistol = true;
                            PlayerPrefs.SetInt("PistolEquip", 1);
                            PlayerPrefs.SetInt("PistolPurchased", 1);
                            int score = PlayerPrefs.GetInt("TotalExperience");
                            score -= PistolPrice;
                            PlayerPrefs.SetInt("TotalExperience", score);
                        }
                    }
                }
               
            }
            else
            {
                GUI.Box(PriceR, "Purchased", Price);
            }

            if (equipPistol == true)
            {
                if (PlayerPrefs.GetInt("PistolEquip") == 1 && PlayerPrefs.GetInt("PistolPurchased") != 1)
                {

                    if (GUI.Button(EqPistolR, "Unequip", EqPistol))
                    {
                        equipPistol = false;
                    }
                }
            }

        }
        if (weaponNum == 4)
        {
            GUI.Box(WDescR, "Weapon Desciption\n\n\n" + GrenadeDescription, WDesc);

            if (equipGrenade == false && PlayerPrefs.GetInt("GrenadeEquip") != 1)
            {

                if (PlayerPrefs.GetInt("GrenadePurchased") != 1)
                {
                    GUI.Box(PriceR, "Price: " + GrenadePrice + " XP", Price);

                    if (PlayerPrefs.GetInt("TotalExperience") >= GrenadePrice)
                    {
                        // Logs on every OnGUI pass while the M-16 is unbought and affordable.
                        print("Check");
                        if (GUI.Button(EqGrenadeR, "Equip", EqGrenade))
                        {

                            equipGrenade = true;
                            PlayerPrefs.SetInt("GrenadeEquip", 1);
                            PlayerPrefs.SetInt("GrenadePurchased", 1);
                            int score = PlayerPrefs.GetInt("TotalExperience");
                            score -= GrenadePrice;
                            PlayerPrefs.SetInt("TotalExperience", score);

                        }
                    }
                }
               
            }
            else
            {
                GUI.Box(PriceR, "Purchased", Price);
            }

            if (equipGrenade == true)
            {
                if (PlayerPrefs.GetInt("GrenadeEquip") == 1 && PlayerPrefs.GetInt("GrenadePurchased") != 1)
                {

                    if (GUI.Button(EqGrenadeR, "Unequip", EqGrenade))
                    {
                        equipGrenade = false;
                    }
                }
            }
        }
        if (weaponNum == 5)
        {
            GUI.Box(WDescR, "Weapon Desciption\n\n\n" + SniperDescription, WDesc);

            if (equipSniper == false && PlayerPrefs.GetInt("SniperEquip") != 1)
            {

                if (PlayerPrefs.GetInt("SniperPurchased") != 1)
                {
                    GUI.Box(PriceR, "Price: " + SniperPrice + " XP", Price);


                    if (PlayerPrefs.GetInt("TotalExperience") >= SniperPrice)
                    {


                        // At 3000 XP this is the dearest item, so it unlocks last as XP grows.
                        if (GUI.Button(EqSniperR, "Equip", EqSniper))
                        {

                            equipSniper = true;
                            PlayerPrefs.SetInt("SniperEquip", 1);
                            PlayerPrefs.SetInt("SniperPurchased", 1);
                            int score = PlayerPrefs.GetInt("TotalExperience");
                            score -= SniperPrice;
                            PlayerPrefs.SetInt("TotalExperience", score);

                        }
                    }
                }
               
            }
            else
            {
                GUI.Box(PriceR, "Purchased", Price);
            }

            if (equipSniper == true)
            {
                if (PlayerPrefs.GetInt("SniperEquip") == 1 && PlayerPrefs.GetInt("SniperPurchased") != 1)
                {
                
                        if (GUI.Button(EqSniperR, "Unequip", EqSniper))
                        {
                            equipSniper = false;
                        }
                }
            }
        }



        // The AK-47 box is drawn whichever value "ScopeEquip" holds, so slot 1 always appears in
        // the equipped grid.
        if ( PlayerPrefs.GetInt("ScopeEquip") == 1)
        {
            GUI.Box(Grid1R, "AK-47", Grid1);
        }
        if (PlayerPrefs.GetInt("ScopeEquip") != 1)
        {
            GUI.Box(Grid1R, "AK-47", Grid1);
        }

        // Write-back: each flag is copied into its "...Equip" key on every pass, and a grid box is
        // drawn only for weapons whose flag is true. These writes come after the per-weapon
        // blocks, so a purchase or unequip made in this pass is stored before the next pass reads
        // the keys.
        if (equipShot == true)
        {
            PlayerPrefs.SetInt("ShotEquip", 1);
            GUI.Box(Grid2R, "M9-Pistol", Grid2);

            
        }

        if (equipShot == false)
        {
            PlayerPrefs.SetInt("ShotEquip", 0);
        }

        if (equipPistol == true)
        {
            PlayerPrefs.SetInt("PistolEquip", 1);
            GUI.Box(Grid3R, "MP-5", Grid3);
        }

        if(equipPistol == false)
        {
            PlayerPrefs.SetInt("PistolEquip", 0);
        }

        if(equipGrenade == true)
        {
            PlayerPrefs.SetInt("GrenadeEquip", 1);
            GUI.Box(Grid4R, "M-16", Grid4);

            
        }

        if (equipGrenade == false)
        {
            PlayerPrefs.SetInt("GrenadeEquip", 0);
        }

        if (equipSniper == true)
        {
            PlayerPrefs.SetInt("SniperEquip", 1);
            GUI.Box(Grid5R, "MK11-Sniper", Grid5);
        }

        if (equipSniper == false)
        {
            PlayerPrefs.SetInt("SniperEquip", 0);
        }
     
    




        // Leaves the shop by loading the "MainMenu" scene. PlayerPrefs values set above persist
        // across the scene change.
        if (GUI.Button(BackR, "Go Back", Back))
        {
            Application.LoadLevel("MainMenu");
        }
    }
}
