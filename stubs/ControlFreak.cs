// Small replacement for Control Freak's CFInput, a Unity asset: with no touch controls on screen
// it hands on to UnityEngine.Input.
using UnityEngine;

public static class CFInput
{
	public static bool GetButtonDown(string buttonName)
	{
		return Input.GetButtonDown(buttonName);
	}

	public static float GetAxis(string axisName)
	{
		return Input.GetAxis(axisName);
	}

	public static bool GetKeyDown(KeyCode key)
	{
		return Input.GetKeyDown(key);
	}
}
