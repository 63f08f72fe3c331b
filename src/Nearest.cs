/*
 * Tracks how far this object is from up to ten named scene objects: seven roofs, one ground and
 * two idle points. Start looks each up by name once and keeps the ones it finds. Start and every
 * Update then write the distance from this object to each found target into a public static field.
 * Because the fields are static, every Nearest instance writes to the same ten values, and the
 * last one to update in a frame sets them.
 */
using UnityEngine;

public class Nearest : MonoBehaviour {
    GameObject wp1, wp2, wp3, wp4, wp5, wp6, wp7, wp8;  //roofs
    GameObject id1, id2; //idle

    /// <summary>
    /// dis1 to dis8 belong to wp1 to wp8, and dis9 and dis10 to id1 and id2; a field whose object
    /// was not found keeps whatever it last held, starting at 0.
    /// </summary>
    public static float dis1, dis2, dis3, dis4, dis5, dis6, dis7, dis8, dis9, dis10;

    // Use this for initialization

    void Start()
    {
        // Each lookup is by exact object name and happens only here, so an object given that name
        // after Start is not tracked.
        if (GameObject.Find("Roof1") != null)
        {
            wp1 = GameObject.Find("Roof1");
            
        }

        if (GameObject.Find("Roof2") != null)
        {
            wp2 = GameObject.Find("Roof2");
            
        }

        if (GameObject.Find("Roof3") != null)
        {
            wp3 = GameObject.Find("Roof3");
           
        }

        if (GameObject.Find("Roof4") != null)
        {
            wp4 = GameObject.Find("Roof4");
           
        }

        if (GameObject.Find("Roof5") != null)
        {
            wp5 = GameObject.Find("Roof5");
            
        }

        if (GameObject.Find("Roof6") != null)
        {
            wp6 = GameObject.Find("Roof6");
            
        }

        if (GameObject.Find("Roof7") != null)
        {
            wp7 = GameObject.Find("Roof7");
            
        }

        if (GameObject.Find("ground1") != null)
        {
            wp8 = GameObject.Find("ground1");
            
        }

        if (GameObject.Find("idle1") != null)
        {
            id1 = GameObject.Find("idle1");
            
        }

        if (GameObject.Find("idle2") != null)
        {
            id2 = GameObject.Find("idle2");
           
        }



        // Computing the distances here too means they hold values from the first frame, before
        // Update has run.
        if (wp1 != null) {
			dis1 = Vector3.Distance(transform.position, wp1.transform.position);
		}
		if(wp2 != null){
			dis2 = Vector3.Distance(transform.position, wp2.transform.position);
		}
		if(wp3 != null){
			dis3 = Vector3.Distance(transform.position, wp3.transform.position); 
		}
		if(wp4 != null){
			dis4 = Vector3.Distance(transform.position, wp4.transform.position);
		}
		if(wp5 != null){
			dis5 = Vector3.Distance(transform.position, wp5.transform.position); 
		}
		if(wp6 != null){
			dis6 = Vector3.Distance(transform.position, wp6.transform.position);
		}
		if(wp7 != null){
			dis7 = Vector3.Distance(transform.position, wp7.transform.position);
		}
		if(wp8 != null){
			dis8 = Vector3.Distance(transform.position, wp8.transform.position);
		}
        if(id1 != null){
			dis9 = Vector3.Distance(transform.position, id1.transform.position);
		}
        if(id2 != null){
			dis10 = Vector3.Distance(transform.position, id2.transform.position);
		}
	}
	
	// Update is called once per frame
	void Update () {
        // Recomputed each frame so the values follow this object and the targets as either moves;
        // Vector3.Distance gives straight-line distance, so from (0,0,0) to (3,4,0) it is 5.
        if (wp1 != null)
        {
            dis1 = Vector3.Distance(transform.position, wp1.transform.position);
        }
        if (wp2 != null)
        {
            dis2 = Vector3.Distance(transform.position, wp2.transform.position);
        }
        if (wp3 != null)
        {
            dis3 = Vector3.Distance(transform.position, wp3.transform.position);
        }
        if (wp4 != null)
        {
            dis4 = Vector3.Distance(transform.position, wp4.transform.position);
        }
        if (wp5 != null)
        {
            dis5 = Vector3.Distance(transform.position, wp5.transform.position);
        }
        if (wp6 != null)
        {
            dis6 = Vector3.Distance(transform.position, wp6.transform.position);
        }
        if (wp7 != null)
        {
            dis7 = Vector3.Distance(transform.position, wp7.transform.position);
        }
        if (wp8 != null)
        {
            dis8 = Vector3.Distance(transform.position, wp8.transform.position);
        }
        if (id1 != null)
        {
            dis9 = Vector3.Distance(transform.position, id1.transform.position);
        }
        if (id2 != null)
        {
            dis10 = Vector3.Distance(transform.position, id2.transform.position);
        }
    }
}
