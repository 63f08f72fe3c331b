/*
 * Each frame applies torque about the local back axis, scaled by horizontal input, rotationSpeed
 * and frame time.
 */
using UnityEngine;

public class cubeMove : MonoBehaviour 
{
	public int rotationSpeed = 100;
	
	void Update () 
	{
		float rotation = Input.GetAxis("Horizontal") * rotationSpeed;
		// Example: full input (1) at 100 speed over a 0.02 s frame gives a torque of 2.
		rotation *= Time.deltaTime;
			
			GetComponent<Rigidbody>().AddRelativeTorque(Vector3.back * rotation);
	}
}
