/*
 * Each physics step casts a ray leftward from x 0, z 0 at this object's height and logs the hit
 * distance and the collider it hit.
 */
using UnityEngine;

public class distanceRange : MonoBehaviour 
{
	public Transform other;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () 
	{
		RaycastHit hit;
		 // hit info here
        if (Physics.Raycast (new Ray(new Vector3(0, transform.position.y, 0), Vector3.left), out hit)) {
		Debug.DrawRay(new Vector3(0, transform.position.y, 0), Vector3.left);
            Debug.Log("distance is" + hit.distance);
			Debug.Log ("Distance to other: " + hit.collider);
        }
	}
}
