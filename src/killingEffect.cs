/*
 * When a Player-tagged collider enters this trigger, it adds ballValue to the shared score, spawns
 * a burst effect that lasts three seconds, and removes itself.
 */
using UnityEngine;

public class killingEffect : MonoBehaviour 
{
	public Transform burstEffect;
	public int ballValue = 1;
	
	void OnTriggerEnter(Collider info)
	{
		if (info.tag == "Player")
		{
			masterObject.currentScore += ballValue;
			
			Transform burst = (Transform)Instantiate(burstEffect, transform.position, transform.rotation);
			Destroy(burst.gameObject, 3);
			Destroy(gameObject);
		}
	}
}
