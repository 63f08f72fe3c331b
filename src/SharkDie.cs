/*
 * Tracks hits on a shark and, once it has taken five, lets it fall under gravity, reports one
 * score increase and removes it after ten seconds.
 */
using UnityEngine;

public class SharkDie : MonoBehaviour {

    public Transform DestructionEffect;
    public bool dead;
    public int step;
    public int health;
    public bool abcd;
    public int Gameobject;

    void Start () {
        abcd = false;
        health = 0;
    }

    void Update()
    {
        if (dead)
        {
            gameObject.GetComponent<Rigidbody>().useGravity = true;
            gameObject.GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezeAll;
            Destroy(gameObject, 10);

            if (!abcd)
            {
                // abcd makes sure IncScore is sent only once, though this branch runs every frame
                // while dead.
                GameObject.Find("masterObject").SendMessage("IncScore", SendMessageOptions.DontRequireReceiver);
                abcd = true;
            }
        }
        else if (health <= 0)
        {
            // With no hits, sharkMove uses step 2; one to four hits switch it to step 7.
            GetComponent<sharkMove>().step = 2;
        }
        else if (health >= 5)
        {
            dead = true;
        }
        else
        {
            GetComponent<sharkMove>().step = 7;
        }
    }
    void DIE()
    {
        // Each call counts one hit; after the fifth, the next Update marks the shark dead.
        health = health + 1;
    }
}
