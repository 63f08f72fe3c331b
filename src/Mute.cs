using UnityEngine;

public class Mute : MonoBehaviour {


	public bool mute;
	// Use this for initialization
	void Start () {

		mute = false;
	
	}
	
	// Update is called once per frame
	void Update () {


		// Applied every frame, so MUTE and UNMUTE take effect on the next Update.
		if(mute == true)
		{
			GetComponent<AudioSource> ().mute = true;

		}
		else
		{
			GetComponent<AudioSource> ().mute = false;
		}



	
	}
	public void MUTE()
	{
		mute = true;
	}
	public void UNMUTE()
	{
		mute = false;
	}

}
