using UnityEngine;
using RAIN.Core;
using RAIN.Navigation;
/// <summary>
/// Draws in the Scene view without entering Play mode.
/// </summary>
[ExecuteInEditMode]

public class VisualizeJoint : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDrawGizmos(){
		Gizmos.color = Color.red;
		Gizmos.DrawSphere(transform.position, .01f);

		// Iterating a Transform visits direct children only, so each gizmo draws one bone segment.
		foreach(Transform t in transform){
			Gizmos.DrawLine(transform.position, t.position);
		}
	}
}
