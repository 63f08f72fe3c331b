/*
 * When AnimateHit is called, it flags "isDead" in the AI rig's working memory, cross-fades to the
 * "Daying_on_back" clip and sets isHit. Update then schedules destruction two seconds out.
 */
using UnityEngine;
using RAIN.Core;

public class EnemyDamage : MonoBehaviour 
{
	private AIRig agent;
	private bool isHit;
	private bool isDead;
	private int Health;
	
	// Use this for initialization
	void Start () 
	{
		agent =	this.gameObject.GetComponentInChildren<AIRig>();
		isDead = false;
		Health = 100;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (isHit == true) {
						Destroy (this.gameObject, 2f);
				}
	}
	
	void AnimateHit(){
		if(agent == null)
		{
			// The rig is fetched here as well, in case AnimateHit runs before Start.
			agent = this.gameObject.GetComponentInChildren<AIRig>();
		}
		agent.AI.WorkingMemory.SetItem<bool>("isDead", true);
				
		GetComponent<Animation>().CrossFade ("Daying_on_back", 0.01f);
		
		
		isHit = true;
		
	}
	
}
