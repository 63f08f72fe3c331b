// Small replacement for the MouseRotator asset script: only the speed that WeaponSystem sets.
using UnityEngine;

public class MouseRotator : MonoBehaviour
{
	public float rotationSpeed;
}
