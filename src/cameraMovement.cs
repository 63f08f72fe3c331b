/*
 * Each frame places the camera lift units above and distance units along z from the target, then
 * turns it to face the target.
 */
using UnityEngine;

public class cameraMovement : MonoBehaviour 
{
	public Transform target;
	public float lift = 1.5f;
	public int distance = -10;
	
	void Update () 
	{
		transform.position = target.position + new Vector3(0, lift, distance);
		transform.LookAt(target);
	}
}
