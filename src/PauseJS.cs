/*
 * Shows a centred Menu button while MSPControl reports a pause, and on click disables its Gyro
 * when one is set before loading the demoPkg scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PauseJS : MonoBehaviour
{
	public MSPFps_JS Msp;

	public virtual void OnGUI()
	{
		if ((Msp.MSPControl.PauseStatus == true) && GUI.Button(new Rect(Screen.width / 5, Screen.height / 2 - Screen.height / 20, Screen.width / 5 * 3, Screen.height / 10), "Menu"))
		{
			if (Msp.MSPControl.Gyro != null)
			{
				Msp.MSPControl.Gyro.enabled = false;
			}
			Application.LoadLevel("demoPkg");
		}
	}

	public virtual void Main()
	{
	}

	public PauseJS()
	{
	}
}
