// Stand-in for the Unity engine, which is not on these machines: the built-in components, rays
// and enums that the game's scripts use. No physics is simulated: bodies keep what they are given,
// and rays test boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		/// <summary>
		/// The torque, turned by the body's rotation, is added to angularVelocity.
		/// </summary>
		public void AddRelativeTorque(Vector3 torque)
		{
			angularVelocity = angularVelocity + transform.rotation * torque;
		}
	}

	/// <summary>
	/// An axis-aligned box at its transform's position, sized by its localScale.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true;

		internal bool Hit(Ray ray, out float distance)
		{
			float near = 0f;
			float far = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float low = (transform.position[axis] - transform.localScale[axis] / 2f - ray.origin[axis]) / ray.direction[axis];
				float high = (transform.position[axis] + transform.localScale[axis] / 2f - ray.origin[axis]) / ray.direction[axis];
				near = Math.Max(near, float.IsNaN(low) ? 0f : Math.Min(low, high));
				far = Math.Min(far, float.IsNaN(high) ? far : Math.Max(low, high));
			}
			distance = near;
			return near > 0f && near <= far;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The camera on the first active object tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>
		/// A perspective ray through the screen point, 60 degrees of vertical field of view.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = (float)Math.Tan(30f * Mathf.Deg2Rad) / (Screen.height / 2f);
			Vector3 direction = new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 1f);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		/// <summary>
		/// The nearest enabled collider on an active object that the ray crosses within
		/// maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider collider in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()))
			{
				if (collider.enabled && collider.Hit(ray, out float distance) && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
				{
					hitInfo.collider = collider;
					hitInfo.distance = distance;
					hitInfo.point = ray.origin + ray.direction * distance;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		/// <summary>
		/// What PlayOneShot was given, in order.
		/// </summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
	}

	public class Gyroscope
	{
		public bool enabled;
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver,
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126,
	}

	public enum KeyCode
	{
		Escape = 27,
		E = 101,
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}
}
