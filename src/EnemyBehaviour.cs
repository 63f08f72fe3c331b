/*
 * Drives an enemy's combat steps by checking each frame whether it stands on certain waypoints and
 * writing keys into its RAIN AI working memory. Start caches the player, two waypoint sets and the
 * AI rig, and Update then branches on the loaded scene name. In Survive and Eliminate scenes it
 * faces the player at waypoints 3, 5 and 7 of "CombatMove", sets "NextPoint" and raises "attack".
 * In Defend scenes it follows one of two sets, attacks at waypoint 0, and at waypoint 1 notifies
 * the health GUI and removes itself.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
using RAIN.Navigation.Waypoints;
using RAIN.Navigation.Graph;

public class EnemyBehaviour : MonoBehaviour 
{
	private WaypointSet ways;
	private WaypointSet ways2;
	private AIRig agent;
	/// <summary>
	/// Set in Start to 1 or 2, since the integer Random.Range excludes its upper bound, and read
	/// only in Defend scenes to choose "CombatMove" or "CombatMove2".
	/// </summary>
	public int randomizer;
	/// <summary>
	/// True once an attack has fired for the current arrival, so standing still on waypoint 3,
	/// waypoint 5 or Defend waypoint 0 does not raise "attack" again.
	/// </summary>
	private bool tog;
	private GameObject player;
	[Range(1, 2)]
	public int error;
	
	// Use this for initialization
	void Start () 
	{
		randomizer = Random.Range(1, 3);
		player = GameObject.Find ("Player");
		tog = false;
		ways = NavigationManager.Instance.GetWaypointSet ("CombatMove");
		ways2 = NavigationManager.Instance.GetWaypointSet ("CombatMove2");
		agent = this.GetComponentInChildren<AIRig>();		
		// Stores a random value from 2 to 8 under "Timer", so each enemy starts with its own
		// value.
		agent.AI.WorkingMemory.SetItem <float> ("Timer", Random.Range (2f, 8f));
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Application.loadedLevelName.Equals("Scene 6 Survive") || Application.loadedLevelName.Equals("Scene 2 Survive") || Application.loadedLevelName.Equals("Scene 3 Survive") || Application.loadedLevelName.Equals("Scene 4 Survive") || Application.loadedLevelName.Equals("Scene 5 Survive") || Application.loadedLevelName.Equals("Scene 6 Eliminate") || Application.loadedLevelName.Equals("Scene 2 Eliminate") || Application.loadedLevelName.Equals("Scene 3 Eliminate") || Application.loadedLevelName.Equals("Scene 4 Eliminate") || Application.loadedLevelName.Equals("Scene 5 Eliminate")) {
						// Arrival is tested by rounding x and z to whole units and ignoring
						// height, so an enemy at x 12.4 matches a waypoint at x 11.6 because both
						// round to 12. "CombatMove" must hold at least eight waypoints.
						if ((Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z)) || (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z)) || (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x) && Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z))) {
								this.transform.LookAt (player.transform);
								if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [3].position.x)) {
										if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [3].position.z)) {
												agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [4].position);
										}
								}
								if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [5].position.x)) {
										if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [5].position.z)) {
												agent.AI.WorkingMemory.SetItem<Vector3> ("NextPoint", ways.Waypoints [6].position);
										}
								}
								// This fires once on entering any of the three stops. The else
								// branch clears tog only after the enemy has left all of them, so
								// the next arrival attacks again.
								if (tog == false) {
										agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
										tog = true;
								}
								// Waypoint 7 sets "attack" on every frame the enemy stands there,
								// not just on arrival.
								if (Mathf.RoundToInt (this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [7].position.x)) {
										if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [7].position.z)) {
												agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
										}
								}
						} else {
								tog = false;
						}
				}
		
		if (Application.loadedLevelName.Equals("Scene 6 Defend") || Application.loadedLevelName.Equals("Scene 2 Defend") || Application.loadedLevelName.Equals("Scene 3 Defend") || Application.loadedLevelName.Equals("Scene 4 Defend") || Application.loadedLevelName.Equals("Scene 5 Defend")) {
						// The route drawn in Start stays, so "waypoint" names the same set every frame.
			if(randomizer == 1)
				agent.AI.WorkingMemory.SetItem<string>("waypoint", "CombatMove");
			if(randomizer == 2)
				agent.AI.WorkingMemory.SetItem<string>("waypoint", "CombatMove2");
			// This test comes after the write above, so only the set chosen by randomizer is
			// tested. Nothing clears tog in Defend scenes, so waypoint 0 raises "attack" only once
			// per enemy.
			if(agent.AI.WorkingMemory.GetItem <string> ("waypoint") == "CombatMove")
			{
			
				if (Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [0].position.x)) {
										if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [0].position.z) && tog == false) {
												agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
												tog = true;
										}
								}
						
								if (Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt (ways.Waypoints [1].position.x)) {
										if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways.Waypoints [1].position.z)) {
												// EnemyDodge is sent with DontRequireReceiver, so no
												// error is raised if nothing handles it. Destroy
												// removes the enemy at the end of the frame.
												GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
												Destroy (this.gameObject);		
										}
								}
			}
			if(agent.AI.WorkingMemory.GetItem <string> ("waypoint") == "CombatMove2")
			{
				
				if (Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [0].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [0].position.z) && tog == false) {
						agent.AI.WorkingMemory.SetItem<bool> ("attack", true);
						tog = true;
					}
				}
				
				if (Mathf.RoundToInt(this.transform.position.x) == Mathf.RoundToInt (ways2.Waypoints [1].position.x)) {
					if (Mathf.RoundToInt (this.transform.position.z) == Mathf.RoundToInt (ways2.Waypoints [1].position.z)) {
						GameObject.Find ("PlayerHealthGUI").SendMessage ("EnemyDodge", SendMessageOptions.DontRequireReceiver);
						Destroy (this.gameObject);		
					}
				}
			}
		}
	}
}
