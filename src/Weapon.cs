using UnityEngine;

/// <summary>
/// Sits on each weapon object under the player; WeaponSystem turns the scope off on every switch.
/// </summary>
public class Weapon : MonoBehaviour
{
	public bool scope;
}
