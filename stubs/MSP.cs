// Small replacement for the MSP touch-control package, a Unity asset: the pause state and gyro
// that PauseJS reads.
using UnityEngine;

public class MSPFps_JS : MonoBehaviour
{
	public MSP MSPControl = new MSP();
}

public class MSP
{
	public bool PauseStatus;
	public Gyroscope Gyro;
}
