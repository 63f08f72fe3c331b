using UnityEngine;

/// <summary>
/// The game's pause state; WeaponSystem hides its weapon-change button while it is true.
/// </summary>
public class PauseG : MonoBehaviour
{
	public static bool isPaused;
}
