// Small replacement for the RAIN AI package, which no registry serves: an AI rig's working memory
// and the scene's waypoint sets, with only what the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using RAIN.Navigation.Graph;
using RAIN.Navigation.Waypoints;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI();
	}

	public class AI
	{
		public WorkingMemory WorkingMemory = new WorkingMemory();
	}

	/// <summary>
	/// Typed items kept by name; an unset item reads as the type's default.
	/// </summary>
	public class WorkingMemory
	{
		Dictionary<string, object> items = new Dictionary<string, object>();

		public void SetItem<T>(string name, T value)
		{
			items[name] = value;
		}

		public T GetItem<T>(string name)
		{
			return items.TryGetValue(name, out object value) ? (T)value : default(T);
		}
	}
}

namespace RAIN.Navigation
{
	/// <summary>
	/// Finds the waypoint sets that the scene's WaypointRig components hold.
	/// </summary>
	public class NavigationManager
	{
		public static NavigationManager Instance = new NavigationManager();

		public WaypointSet GetWaypointSet(string name)
		{
			return Engine.objects.SelectMany(o => o.components.OfType<WaypointRig>()).Select(rig => rig.WaypointSet).FirstOrDefault(set => set.Name == name);
		}
	}
}

namespace RAIN.Navigation.Waypoints
{
	public class WaypointSet
	{
		public string Name;
		public List<Waypoint> Waypoints = new List<Waypoint>();
	}

	/// <summary>
	/// The scene object that holds a waypoint set.
	/// </summary>
	public class WaypointRig : MonoBehaviour
	{
		public WaypointSet WaypointSet = new WaypointSet();
	}
}

namespace RAIN.Navigation.Graph
{
	/// <summary>
	/// A point of a waypoint route.
	/// </summary>
	public class Waypoint
	{
		public Vector3 position;
	}
}
