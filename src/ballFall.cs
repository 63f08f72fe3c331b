/*
 * Drives a rigidbody ball. Each frame it applies torque from horizontal input. While the ball is
 * alive and Move is set, on Level_01 to Level_05 it forces its vertical speed to plus or minus
 * jumpHeight and flips direction after a random one to three seconds. DIE marks the ball dead,
 * which stops this bobbing. On the next frame a single IncScore message goes to the object named
 * masterObject, guarded by abcd.
 */
using UnityEngine;

public class ballFall : MonoBehaviour {
	
	public int rotationSpeed = 100;
	public float timer;
	public int jumpHeight = 8;
	bool isFalling;
	public bool togDirection = true;
	public bool dead = false;
	
	void Start(){
		togDirection = true;
		
		// The first flip comes after a random delay between 1 and 3 seconds, so separate balls do
		// not flip in step.
		timer = Random.Range(1f, 3f);
		
	}
	public void DIE()
    {
        // This only sets the flag; Update reacts to it on its next run.
        dead = true;
    }
    public bool GetState()
    {
        return dead;
    }
    /// <summary>
    /// Becomes true once the IncScore message has been sent, so a dead ball reports once rather
    /// than every frame.
    /// </summary>
    public bool abcd = false;
    /// <summary>
    /// Starts false and is not set in this class, so the ball does not bob until something else
    /// sets it.
    /// </summary>
    public bool Move;
	
	void Update () 
	{
		// Torque is applied before the state checks, so input still turns the ball after it dies
		// or while Move is false.
		float rotation = Input.GetAxis("Horizontal") * rotationSpeed;
		rotation *= Time.deltaTime;
		GetComponent<Rigidbody>().AddRelativeTorque(Vector3.back * rotation);
        // The five level blocks below all do the same thing, and a scene with any other name, such
        // as Level_06, gets no vertical movement. Only the y velocity is overwritten, so x and z
        // keep what physics gives them, while any vertical change since the last frame is
        // replaced.
        if (dead == false && Move == true)
        {

            if (Application.loadedLevelName == "Level_01")
            {
                if (togDirection == true)
                {
                    // Example: with jumpHeight 8 the ball rises at 8 units per second until the
                    // timer runs out, then sinks at 8 until the next flip.
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                else
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = -jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                // The timer counts down by frame time, and at zero or below the direction flips
                // and a new 1 to 3 second delay is drawn. Example: a timer of 0.01 and a 0.02 s
                // frame give -0.01, so the flip happens this frame.
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    togDirection = !togDirection;
                    timer = Random.Range(1f, 3f);
                }

            }
            if (Application.loadedLevelName == "Level_02" && dead == false && Move == true)
            {
                if (togDirection == true)
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                else
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = -jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    togDirection = !togDirection;
                    timer = Random.Range(1f, 3f);
                }

            }
            if (Application.loadedLevelName == "Level_03" && dead == false && Move == true)
            {
                if (togDirection == true)
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                else
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = -jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    togDirection = !togDirection;
                    timer = Random.Range(1f, 3f);
                }
            }

            if (dead == false && Move == true && Application.loadedLevelName == "Level_04")
            {
                if (togDirection == true)
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                else
                {
                    Vector3 velocity = GetComponent<Rigidbody>().velocity;
                    velocity.y = -jumpHeight;
                    GetComponent<Rigidbody>().velocity = velocity;
                }
                timer -= Time.deltaTime;
                if (timer <= 0)
                {
                    togDirection = !togDirection;
                    timer = Random.Range(1f, 3f);
                }
            }
            if (dead == false && Move == true)
            {
                if (Application.loadedLevelName == "Level_05")
                {
                    if (togDirection == true)
                    {
                        Vector3 velocity = GetComponent<Rigidbody>().velocity;
                        velocity.y = jumpHeight;
                        GetComponent<Rigidbody>().velocity = velocity;
                    }
                    else
                    {
                        Vector3 velocity = GetComponent<Rigidbody>().velocity;
                        velocity.y = -jumpHeight;
                        GetComponent<Rigidbody>().velocity = velocity;
                    }
                    timer -= Time.deltaTime;
                    if (timer <= 0)
                    {
                        togDirection = !togDirection;
                        timer = Random.Range(1f, 3f);
                    }
                }
            }
        }
        else if (abcd == false && dead == true)
        {
            // Calls IncScore on the object named masterObject. The option keeps a missing receiver method
            // from raising an error.
            GameObject.Find("masterObject").SendMessage("IncScore", SendMessageOptions.DontRequireReceiver);
            // This branch is reached only when dead is true and abcd is still false, so setting
            // abcd here keeps the score from being added again on later frames.
            abcd = true;
        }



	}
}
