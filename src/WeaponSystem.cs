/*
 * Shows one object from the weapons array at a time and switches between them from number keys,
 * the scroll wheel, the E key and an on-screen button. Update and OnGUI turn input into calls to
 * NextWeapon, PreviousWeapon or SetActiveWeapon. The first two only choose a new weaponIndex and
 * then hand it to SetActiveWeapon, which does the switching. Stepping skips slots 1 to 4 unless
 * the matching PlayerPrefs flag ("ShotEquip", "PistolEquip", "GrenadeEquip", "SniperEquip") is 1,
 * and each step turns off the child Weapon's scope and sets mouse rotation speed to 3.
 */
using UnityEngine;

/// <summary>
/// Controls which weapons on your player you currently have.
/// </summary>
public class WeaponSystem : MonoBehaviour 
{
	
	//This is an array of all the weapons that your player has.  They could either be
	//weapon GameObject in your scene or just children under your player.  They don't
	//have to be turned off to prevent people from seeing them - this script will handle all of that.
	public GameObject[] weapons;
	
	//This is the weapon we will start off on.  Make sure the index is between 0 and (Weapon Array Length - 1)
	public int startingWeaponIndex = 0;
	
	//This is the current index weapon we are using.
	private int weaponIndex;
    //stuff for gui look and button
    public GUIStyle WeaponChange;
    /// <summary>
    /// The button rectangle is given in the 1280 by 800 native layout, and OnGUI stretches it to
    /// the real screen.
    /// </summary>
    public Rect WeaponChangeR;
    //another stuff for gui look and button
    public float native_width = 1280f;//The original width of the GUI to be scaled
    public float native_height = 800f;//The original height of the GUI to be scaled

    // Use this for initialization
    void Start () 
	{
		// The starting slot goes through SetActiveWeapon, which hides every other weapon. An
		// out-of-range value is only logged, and the weapon objects keep their scene state.
		weaponIndex = startingWeaponIndex;
		SetActiveWeapon(weaponIndex);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Change our weapon based on button presses or scroll wheel scrolls.
		//Again, this code is very basic.
		if(CFInput.GetButtonDown("Weapon 1"))
		{
			// "Weapon 1" to "Weapon 9" map straight to indices 0 to 8, skipping the PlayerPrefs
			// checks used when stepping. SetActiveWeapon rejects indices past the array. Several
			// of these checks can fire in one frame, and the last call wins.
			SetActiveWeapon(0);
		}
		
		if(CFInput.GetButtonDown("Weapon 2"))
		{
			SetActiveWeapon(1);
		}
		
		if(CFInput.GetButtonDown("Weapon 3"))
		{
			SetActiveWeapon(2);
		}
		
		if(CFInput.GetButtonDown("Weapon 4"))
		{
			SetActiveWeapon(3);
		}
		
		if(CFInput.GetButtonDown("Weapon 5"))
		{
			SetActiveWeapon(4);
		}
		
		if(CFInput.GetButtonDown("Weapon 6"))
		{
			SetActiveWeapon(5);
		}
		
		if(CFInput.GetButtonDown("Weapon 7"))
		{
			SetActiveWeapon(6);
		}
		
		if(CFInput.GetButtonDown("Weapon 8"))
		{
			SetActiveWeapon(7);
		}
		
		if(CFInput.GetButtonDown("Weapon 9"))
		{
			SetActiveWeapon(8);
		}
		
		// Only one of the two scroll tests can pass in a frame: a positive axis steps forward and
		// a negative one steps back.
		if(CFInput.GetAxis("Mouse ScrollWheel")>0)
		{
			NextWeapon();
		}
		
		if(CFInput.GetAxis("Mouse ScrollWheel")<0)
		{
			PreviousWeapon();
		}
		// E also steps forward, so E plus an upward scroll in the same frame steps twice.
		if (CFInput.GetKeyDown (KeyCode.E)) {
						NextWeapon ();
				}
	}

    void OnGUI()
    {
        // The scale is the screen size divided by the native size. On a 1920 by 1200 screen both
        // ratios are 1.5, so a button at (100, 50) in native units draws at (150, 75).
        float wRatio = Screen.width / native_width;
        float hRatio = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(wRatio, hRatio, 1));
        // While PauseG.isPaused is true, the button is neither drawn nor clickable.
        if (!PauseG.isPaused)
        {
            if (GUI.Button(WeaponChangeR, "", WeaponChange))
            {
                NextWeapon();
            }
        }
    }
	
	/// <summary>
	/// Every weapon is cleared before the chosen one is enabled, so exactly one stays active, and
	/// every array element must be assigned. An out-of-range index returns early with weaponIndex
	/// and the active weapon unchanged.
	/// </summary>
	public void SetActiveWeapon(int index)
	{
		//Don't allow the user to cause an index out of bounds error.
		if(index >= weapons.Length || index < 0)
		{
			Debug.LogWarning("Tried to switch to a weapon that does not exist.  Make sure you have all the correct weapons in your weapons array.");
			return;
		}
		
		weaponIndex = index;
		
		for(int i = 0; i < weapons.Length; i++)
		{
			weapons[i].SetActive(false);
		}
		
		weapons[index].SetActive(true);
			
		
			

		
	}
	
	/// <summary>
	/// Moves to the next slot whose flag is 1, testing "ShotEquip" for slot 1, "PistolEquip" for 2,
	/// "GrenadeEquip" for 3 and "SniperEquip" for 4. Slot 5 needs no flag. For example, from 1 with
	/// "PistolEquip" 0 and "GrenadeEquip" 1, the index becomes 3. Slots 4 and above just add one.
	/// </summary>
	public void NextWeapon()
	{
		//We are incrementing the weapon index here.  However, it might go over the array bounds, so we are checking for that.
		if (weaponIndex == 0) {
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unsaved flag
			// counts as not equipped.
			if ((PlayerPrefs.GetInt ("ShotEquip")) == 1){
				weaponIndex = weaponIndex + 1;
				// Each branch turns off the scope of the first Weapon on this object or its
				// children. It also sets rotationSpeed to 3 on the MouseRotator found upward from
				// here and on the one on the root object.
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("PistolEquip")) == 1){
				weaponIndex = weaponIndex + 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex + 3;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("SniperEquip")) == 1){
				weaponIndex = weaponIndex + 4;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else {
				// With no flag set, slot 0 jumps straight to 5. If the array has fewer than six
				// elements, the wrap below sends it back to 0.
				weaponIndex = weaponIndex + 5;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}

		}
		
		else if (weaponIndex == 1) {
			if ((PlayerPrefs.GetInt ("PistolEquip")) == 1){
				weaponIndex = weaponIndex + 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex + 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("SniperEquip")) == 1){
				weaponIndex = weaponIndex + 3;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else{
			weaponIndex = weaponIndex + 4;
			gameObject.GetComponentInChildren<Weapon>().scope = false;
			gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
			gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		
		else if (weaponIndex == 2) {
			if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex + 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("SniperEquip")) == 1){
				weaponIndex = weaponIndex + 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else{
			weaponIndex = weaponIndex + 3;
			gameObject.GetComponentInChildren<Weapon>().scope = false;
			gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
			gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else if (weaponIndex == 3) {
			if ((PlayerPrefs.GetInt ("SniperEquip")) == 1){
				weaponIndex = weaponIndex + 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			
			else{
			weaponIndex = weaponIndex + 2;
			gameObject.GetComponentInChildren<Weapon>().scope = false;
			gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
			gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else {
			weaponIndex = weaponIndex + 1;
			gameObject.GetComponentInChildren<Weapon>().scope = false;
			gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
			gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
		}
			

		// This wraps past the end, so with five weapons an index of 5 becomes 0.
		if(weaponIndex > weapons.Length - 1)
			weaponIndex = 0;
		
		SetActiveWeapon(weaponIndex);
		
	}
	
	
	/// <summary>
	/// Steps back through the same flag order. From 5 it tries 4 ("SniperEquip"), 3, 2 and 1, else
	/// 0; from 4 it tries 3, 2 and 1, else 0. For example, from 5 with "SniperEquip" 0 and
	/// "GrenadeEquip" 1, it lands on 3. If no test in a branch passes, the index stays put and the
	/// same weapon is re-activated.
	/// </summary>
	public void PreviousWeapon()
	{
		
		//We are decrementing the weapon index here.  However, it might go below zero, so we are checking for that.
		if (weaponIndex == 3) {
			// These are separate ifs, but each later test requires the earlier flags to be unset,
			// so at most one subtraction runs. From 3 the targets are 2, then 1, then 0.
			if ((PlayerPrefs.GetInt ("PistolEquip")) == 1){
				weaponIndex = weaponIndex - 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			if ((PlayerPrefs.GetInt ("ShotEquip")) == 1 && (PlayerPrefs.GetInt ("PistolEquip")) !=1){
				weaponIndex = weaponIndex - 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1 && (PlayerPrefs.GetInt ("PistolEquip")) !=1 && (PlayerPrefs.GetInt ("ShotEquip")) !=1){
				weaponIndex = weaponIndex - 3;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else if (weaponIndex == 2) {
			// From slot 2, "ShotEquip" leads to 1; otherwise "PistolEquip" leads to 0.
			if ((PlayerPrefs.GetInt ("ShotEquip")) == 1){
				weaponIndex = weaponIndex - 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			if ((PlayerPrefs.GetInt ("PistolEquip")) == 1 && (PlayerPrefs.GetInt ("ShotEquip")) !=1){
				weaponIndex = weaponIndex - 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else if (weaponIndex == 3) {
			if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex + 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else if (weaponIndex == 5) {
			if ((PlayerPrefs.GetInt ("SniperEquip")) == 1){
				weaponIndex = weaponIndex - 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex - 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("PistolEquip")) == 1){
				weaponIndex = weaponIndex - 3;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("ShotEquip")) == 1){
				weaponIndex = weaponIndex - 4;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else{
				weaponIndex = weaponIndex - 5;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else if (weaponIndex == 4) {
			if ((PlayerPrefs.GetInt ("GrenadeEquip")) == 1){
				weaponIndex = weaponIndex - 1;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("PistolEquip")) == 1){
				weaponIndex = weaponIndex - 2;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else if ((PlayerPrefs.GetInt ("ShotEquip")) == 1){
				weaponIndex = weaponIndex - 3;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
			else{
				weaponIndex = weaponIndex - 4;
				gameObject.GetComponentInChildren<Weapon>().scope = false;
				gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
				gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
			}
		}
		else {
			// Slots 0 and 1 simply step down by one.
			weaponIndex = weaponIndex - 1;
			gameObject.GetComponentInChildren<Weapon>().scope = false;
			gameObject.GetComponentInParent<MouseRotator>().rotationSpeed = 3;
			gameObject.transform.root.GetComponent<MouseRotator>().rotationSpeed = 3;
		}
		// Stepping back from 0 gives -1, which wraps to the last element, so with six weapons the
		// result is 5.
		if(weaponIndex < 0)
			weaponIndex = weapons.Length - 1;
		
		SetActiveWeapon(weaponIndex);
		
		
	}
	

}
