/*
 * Shuttles this object between start and end, easing toward one until its rounded z equals the
 * other's, then reversing.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	public Transform start;
	public Transform end;
	int heading;
	Vector3 startpos;

	// Use this for initialization
	void Start () {
		heading = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Heading stays 0, leaving the object still, until its rounded z first matches an
		// endpoint; rounding lets the never-quite-arriving Lerp count as arrived.
		if(heading != 1)
			if(Mathf.RoundToInt(transform.position.z) == Mathf.RoundToInt(start.position.z))
			{
				print (start.position.z);
				heading = 1;
			}
		if(heading != 2)
			if(Mathf.RoundToInt(transform.position.z) == Mathf.RoundToInt(end.position.z))
			{
				print ("2");
				heading = 2;
			}
		if(heading == 1)
			transform.position = Vector3.Lerp(transform.position, end.position,  Time.deltaTime * 1);
		if(heading == 2)
			transform.position = Vector3.Lerp(transform.position, start.position, Time.deltaTime * 1);
		
	}
}
