/*
 * Checks world behaviours frame by frame: follow, tilt and orbit cameras, a boat, a moving
 * platform and a distance probe. It also covers RAIN-driven enemies, the enemy spawner, joint
 * gizmos and weapon switching. Builders load a scene and assemble the needed objects, such as
 * waypoint routes, an AIRig-carrying enemy, a spawner or a weapon rig. Tests read results from
 * transforms, the RAIN working memory, Engine's log, gizmo and drawn lists, PlayerPrefs and static
 * fields. Expected values are traced from the frame lengths used, for example 9 frames of 0.5 s
 * for the orbit.
 */
using System;
using RAIN.Core;
using RAIN.Navigation.Graph;
using RAIN.Navigation.Waypoints;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
	[Fact]
	public void FollowCameraSitsBehindAndAboveTheTargetLookingAtIt()
	{
		cameraMovement follow = Make<cameraMovement>("Camera");
		follow.target = new GameObject("Ball").transform;
		follow.target.position = new Vector3(1, 2, 3);
		Engine.Frame(0.1f);
		// The camera must keep the offset (0, 1.5, -10) from the target, so (1, 2, 3) becomes (1,
		// 3.5, -7).
		Assert.Equal(new Vector3(1, 3.5f, -7), follow.transform.position);
		// Forward minus the unit direction to the target is near zero only when the camera faces
		// the target.
		Vector3 look = follow.transform.rotation * Vector3.forward - (follow.target.position - follow.transform.position).normalized;
		Assert.True(look.magnitude < 1e-4f);
	}

	[Fact]
	public void TiltControlsTurnTheBodyWithTheHorizontalAxis()
	{
		Rigidbody cube = Make<cubeMove>("Cube").gameObject.AddComponent<Rigidbody>();
		Rigidbody cylinder = Make<moveCyclinder>("Cylinder").gameObject.AddComponent<Rigidbody>();
		cylinder.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.SetAxis("Horizontal", 0.5f);
		Engine.Frame(0.1f);
		// An axis of 0.5 gives a spin of -5 on both bodies. The cylinder is yawed 90 degrees, and
		// its spin is expected on world x.
		Assert.Equal(-5f, cube.angularVelocity.z, 4);
		Assert.Equal(-5f, cylinder.angularVelocity.x, 4);
	}

	[Fact]
	public void DistanceProbeLogsWhatLiesToTheLeft()
	{
		Make<distanceRange>("Probe").transform.position = new Vector3(3, 2, 0);
		GameObject wall = new GameObject("Wall");
		wall.transform.position = new Vector3(-5, 2, 0);
		wall.AddComponent<Collider>();
		Engine.Frame(0.1f);
		// The expected log is two lines in order: a distance, then the name of the collider that
		// was hit.
		Assert.Equal(new[] { "distance is4.5", "Distance to other: Wall (UnityEngine.Collider)" }, Engine.log);
	}

	[Fact]
	public void BoatBobsAndRollsAroundItsStartingHeight()
	{
		Boat boat = Make<Boat>("Boat");
		boat.transform.position = new Vector3(4, 1, 2);
		Frames(5, 0.2f);
		// After 1 s (five 0.2 s frames) the height is 1 + 0.2 * sin(1) and x is unchanged. The
		// roll reaches 3 * sin(2.5) degrees.
		Assert.Equal(1 + 0.2f * Mathf.Sin(1), boat.transform.position.y, 4);
		Assert.Equal(4f, boat.transform.position.x);
		Assert.Equal(3 * Mathf.Sin(2.5f), boat.transform.localEulerAngles.z, 3);
	}

	static WaypointSet Route(string name, params float[] xs)
	{
		// Each route is a named WaypointSet whose points lie along x at z = 10.
		WaypointSet set = Make<WaypointRig>(name).WaypointSet;
		set.Name = name;
		foreach (float x in xs)
		{
			set.Waypoints.Add(new Waypoint { position = new Vector3(x, 0, 10) });
		}
		return set;
	}

	EnemyBehaviour BuildEnemy(string scene)
	{
		Engine.Load(scene);
		Route("CombatMove", 0, 10, 20, 30, 40, 50, 60, 70);
		Route("CombatMove2", 0, 10, 20);
		// The player Receiver sits near the CombatMove point at x = 30.
		Make<Receiver>("Player").transform.position = new Vector3(30.3f, 0, 0);
		EnemyBehaviour enemy = Make<EnemyBehaviour>("Enemy");
		enemy.gameObject.AddComponent<AIRig>();
		Engine.Frame(0.1f);
		return enemy;
	}

	[Fact]
	public void EnemyAttacksOnceAtEachCombatWaypointAndHeadsOn()
	{
		EnemyBehaviour enemy = BuildEnemy("Scene 3 Survive");
		WorkingMemory memory = enemy.GetComponent<AIRig>().AI.WorkingMemory;
		float timer = memory.GetItem<float>("Timer");
		// The enemy's first Timer must fall between 2 and 8.
		Assert.InRange(timer, 2f, 8f);
		Assert.False(memory.GetItem<bool>("attack"));
		// Near the x = 30 waypoint, the enemy is expected to attack, target the next point (40, 0,
		// 10) and turn to face 180 degrees.
		enemy.transform.position = new Vector3(30.3f, 5, 10.2f);
		Engine.Frame(0.1f);
		Assert.True(memory.GetItem<bool>("attack"));
		Assert.Equal(new Vector3(40, 0, 10), memory.GetItem<Vector3>("NextPoint"));
		Assert.Equal(180f, enemy.transform.rotation.eulerAngles.y, 3);
		// Clearing attack while still at the same waypoint must not re-arm it, so the enemy
		// attacks once per waypoint.
		memory.SetItem("attack", false);
		Engine.Frame(0.1f);
		Assert.False(memory.GetItem<bool>("attack"));
		// At the last point, x = 70, attack must come back after being cleared.
		enemy.transform.position = new Vector3(70, 0, 10);
		Frames(2);
		memory.SetItem("attack", false);
		Engine.Frame(0.1f);
		Assert.True(memory.GetItem<bool>("attack"));
	}

	[Fact]
	public void DefendingEnemyAttacksAtTheRouteStartAndDodgesAtItsEnd()
	{
		EnemyBehaviour enemy = BuildEnemy("Scene 5 Defend");
		WorkingMemory memory = enemy.GetComponent<AIRig>().AI.WorkingMemory;
		Receiver health = Make<Receiver>("PlayerHealthGUI");
		string route = memory.GetItem<string>("waypoint");
		// The chosen route name must stay the same over 2 seconds of frames.
		for (int frame = 0; frame < 20; frame++)
		{
			Engine.Frame(0.1f);
			Assert.Equal(route, memory.GetItem<string>("waypoint"));
		}
		enemy.transform.position = new Vector3(0, 0, 10);
		Engine.Frame(0.1f);
		Assert.True(memory.GetItem<bool>("attack"));
		// At x = 10, the enemy must send EnemyDodge to PlayerHealthGUI once and be gone after that
		// frame.
		enemy.transform.position = new Vector3(10, 0, 10);
		Engine.Frame(0.1f);
		Assert.Equal(new[] { "EnemyDodge" }, health.got);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void HitEnemyDiesOnItsBackAndGoesTwoSecondsLater(bool hitBeforeFirstFrame)
	{
		EnemyDamage enemy = Make<EnemyDamage>("Enemy");
		GameObject brain = new GameObject("AI");
		brain.transform.parent = enemy.transform;
		AIRig rig = brain.AddComponent<AIRig>();
		Animation animation = enemy.gameObject.AddComponent<Animation>();
		if (!hitBeforeFirstFrame)
			Engine.Frame(0.1f);
		enemy.gameObject.SendMessage("AnimateHit", SendMessageOptions.RequireReceiver);
		// The hit must set isDead in the child rig's memory and start the Daying_on_back clip at
		// once.
		Assert.True(rig.AI.WorkingMemory.GetItem<bool>("isDead"));
		Assert.True(animation.IsPlaying("Daying_on_back"));
		// The enemy is still present after 2.0 s and gone by 2.2 s.
		Frames(20);
		Assert.NotNull(GameObject.Find("Enemy"));
		Frames(2);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void PlatformTravelsBetweenItsMarkers()
	{
		Move platform = Make<Move>("Platform");
		platform.start = new GameObject("Start").transform;
		platform.end = new GameObject("End").transform;
		platform.end.position = new Vector3(0, 0, 10);
		// Each 0.5 s frame covers half the remaining gap: 0 to 5, then 7.5.
		Engine.Frame(0.5f);
		Assert.Equal(5f, platform.transform.position.z, 4);
		Engine.Frame(0.5f);
		Assert.Equal(7.5f, platform.transform.position.z, 4);
		Frames(4, 0.5f);
		// Three more halvings toward the end give 9.6875, and 4.84375 is half of that, so the last
		// frame halves the way back toward start.
		Assert.Equal(4.84375f, platform.transform.position.z, 4);
	}

	[Fact]
	public void NearestKeepsTheDistanceToEachPointThatIsThere()
	{
		// dis2 is preset, and no object for it exists, so it must keep 42.
		Nearest.dis2 = 42;
		GameObject roof = new GameObject("Roof1");
		roof.transform.position = new Vector3(3, 4, 0);
		new GameObject("idle2").transform.position = new Vector3(0, 0, 2);
		Make<Nearest>("Player");
		Engine.Frame(0.1f);
		// The roof at (3, 4, 0) is 5 from the origin and idle2 is 2 away. Moving the roof to (0,
		// 8, 6) must update dis1 to 10.
		Assert.Equal(5f, Nearest.dis1);
		Assert.Equal(2f, Nearest.dis10);
		Assert.Equal(42f, Nearest.dis2);
		roof.transform.position = new Vector3(0, 8, 6);
		Engine.Frame(0.1f);
		Assert.Equal(10f, Nearest.dis1);
	}

	SpawnScriptNew BuildSpawner(bool defend)
	{
		Engine.Load("Scene 3 Survive");
		SpawnScriptNew spawner = Make<SpawnScriptNew>("Spawner");
		spawner.objectToSpawn = new GameObject("Enemy");
		spawner.aud = new AudioClip();
		// TogSingle is on, and Defend switches to defend mode, where each kill starts a wave.
		spawner.TogSingle = true;
		spawner.Defend = defend;
		Engine.Frame(0.1f);
		return spawner;
	}

	[Fact]
	public void SpawnerSendsSinglesThenAWaveAfterEnoughKills()
	{
		SpawnScriptNew spawner = BuildSpawner(false);
		Frames(50);
		// Two single enemies exist after 5 s, and five kills plus 10 s leave it at two.
		Assert.Equal(2, Count("Enemy(Clone)"));
		for (int kill = 0; kill < 5; kill++)
		{
			spawner.gameObject.SendMessage("UpdateKilled", SendMessageOptions.RequireReceiver);
		}
		Frames(100);
		Assert.Equal(2, Count("Enemy(Clone)"));
		// The sixth kill finds two plays on the AudioSource. Nothing spawns in the next 5.9 s, and
		// three more enemies exist after 10 s more.
		spawner.gameObject.SendMessage("UpdateKilled", SendMessageOptions.RequireReceiver);
		Assert.Equal(2, spawner.GetComponent<AudioSource>().played.Count);
		Frames(59);
		Assert.Equal(2, Count("Enemy(Clone)"));
		Frames(100);
		Assert.Equal(5, Count("Enemy(Clone)"));
	}

	[Fact]
	public void DefendingSpawnerStartsAWaveOnEveryKillAndStaysSilentWithSoundOff()
	{
		// With Sound set to 1, the spawner must stay silent while one defend-mode kill still
		// brings the count to five.
		PlayerPrefs.SetInt("Sound", 1);
		SpawnScriptNew spawner = BuildSpawner(true);
		spawner.gameObject.SendMessage("UpdateKilled", SendMessageOptions.RequireReceiver);
		Frames(140);
		Assert.Equal(5, Count("Enemy(Clone)"));
		Assert.Empty(spawner.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void JointGizmosDrawASphereAndALineToEachChild()
	{
		VisualizeJoint joint = Make<VisualizeJoint>("Elbow");
		joint.transform.position = new Vector3(0, 1, 0);
		foreach (string name in new[] { "Wrist", "Thumb" })
		{
			GameObject child = new GameObject(name);
			child.transform.parent = joint.transform;
			// Both names have five letters, so both children sit at (5, 2, 0).
			child.transform.position = new Vector3(name.Length, 2, 0);
		}
		// Nail is a grandchild and must add no line, so only direct children get lines.
		new GameObject("Nail").transform.parent = GameObject.Find("Thumb").transform;
		Engine.DrawGizmos();
		Assert.Equal(new[] { "Sphere", "Line", "Line" }, Engine.gizmos.ConvertAll(g => g.kind));
		Assert.Equal(Color.red, Engine.gizmos[0].color);
		Assert.Equal(new Vector3(5, 2, 0), Engine.gizmos[2].to);
	}

	/// <summary>
	/// Each named flag marks a weapon as owned. The weapon holder is a child of a Player that has
	/// its own MouseRotator.
	/// </summary>
	WeaponSystem BuildWeapons(params string[] owned)
	{
		foreach (string flag in owned)
		{
			PlayerPrefs.SetInt(flag, 1);
		}
		GameObject player = new GameObject("Player");
		player.AddComponent<MouseRotator>();
		WeaponSystem weapons = Make<WeaponSystem>("Camera");
		weapons.transform.parent = player.transform;
		weapons.gameObject.AddComponent<MouseRotator>();
		weapons.weapons = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			weapons.weapons[i] = new GameObject("Weapon" + i);
			weapons.weapons[i].transform.parent = weapons.transform;
			weapons.weapons[i].AddComponent<Weapon>().scope = true;
		}
		weapons.WeaponChangeR = new Rect(0, 0, 100, 50);
		Engine.Frame(0.1f);
		return weapons;
	}

	static int Active(WeaponSystem weapons)
	{
		// Returns -1 when no weapon is active.
		return Array.FindIndex(weapons.weapons, w => w.activeSelf);
	}

	[Fact]
	public void WeaponSwitchingShowsOneWeaponAndSkipsThoseNotOwned()
	{
		// Expected sequence: start on 0; E goes to 2; button Weapon 4 picks index 3; the tap goes
		// to 5; scroll up wraps to 0; scroll down gives 5, then 2. After button 4 again, scroll
		// down gives 2, then 0.
		WeaponSystem weapons = BuildWeapons("PistolEquip");
		Assert.Single(Array.FindAll(weapons.weapons, w => w.activeSelf));
		Assert.Equal(0, Active(weapons));
		Engine.Press(KeyCode.E);
		Engine.Frame(0.1f);
		Assert.Equal(2, Active(weapons));
		// A switch must turn off the old weapon's scope and set both rotators' speed to 3.
		Assert.False(weapons.weapons[0].GetComponent<Weapon>().scope);
		Assert.Equal(3f, weapons.transform.root.GetComponent<MouseRotator>().rotationSpeed);
		Assert.Equal(3f, weapons.GetComponent<MouseRotator>().rotationSpeed);
		Engine.PressButton("Weapon 4");
		Engine.Frame(0.1f);
		Assert.Equal(3, Active(weapons));
		Tap(weapons.WeaponChangeR);
		Assert.Equal(5, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", 1);
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", -1);
		Engine.Frame(0.1f);
		Assert.Equal(5, Active(weapons));
		Engine.Frame(0.1f);
		Assert.Equal(2, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", 0);
		Engine.PressButton("Weapon 4");
		Engine.Frame(0.1f);
		Engine.SetAxis("Mouse ScrollWheel", -1);
		Engine.Frame(0.1f);
		Assert.Equal(2, Active(weapons));
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
	}

	[Fact]
	public void WeaponSwitchingIgnoresMissingSlotsAndThePausedButton()
	{
		WeaponSystem weapons = BuildWeapons();
		// An index past the array must keep weapon 0 and log the message.
		Engine.PressButton("Weapon 9");
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
		Assert.Contains("Tried to switch to a weapon that does not exist.  Make sure you have all the correct weapons in your weapons array.", Engine.log);
		// While paused, the change button is not drawn and a tap switches nothing, but E still
		// switches, to 5.
		PauseG.isPaused = true;
		Tap(weapons.WeaponChangeR);
		Assert.Empty(Engine.drawn);
		Assert.Equal(0, Active(weapons));
		Engine.Press(KeyCode.E);
		Engine.Frame(0.1f);
		Assert.Equal(5, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", -1);
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", 0);
		Engine.PressButton("Weapon 5");
		Engine.Frame(0.1f);
		Engine.SetAxis("Mouse ScrollWheel", -1);
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
		Engine.SetAxis("Mouse ScrollWheel", 0);
		PlayerPrefs.SetInt("GrenadeEquip", 1);
		Engine.PressButton("Weapon 4");
		Engine.Frame(0.1f);
		Engine.SetAxis("Mouse ScrollWheel", -1);
		Engine.Frame(0.1f);
		Assert.Equal(0, Active(weapons));
	}

	[Fact]
	public void ShowcaseCameraCirclesThePointAtTwentyDegreesASecond()
	{
		// Nine 0.5 s frames at 20 degrees a second make 90 degrees. The radius-10 orbit around (1,
		// 0, 0) takes (11, 2, 0) to (1, 2, -10) at the same height, with the camera's yaw at 90.
		showcasecam orbit = Make<showcasecam>("Camera");
		orbit.rotationPoint = new GameObject("Stand").transform;
		orbit.rotationPoint.position = new Vector3(1, 0, 0);
		orbit.transform.position = new Vector3(11, 2, 0);
		Frames(9, 0.5f);
		Assert.Equal(1f, orbit.transform.position.x, 3);
		Assert.Equal(-10f, orbit.transform.position.z, 3);
		Assert.Equal(2f, orbit.transform.position.y, 4);
		Assert.Equal(90f, orbit.transform.rotation.eulerAngles.y, 3);
	}
}
