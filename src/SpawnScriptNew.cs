using UnityEngine;

public class SpawnScriptNew : MonoBehaviour
{
    public GameObject objectToSpawn;
    public bool TogSingle;
    public bool TogGroup;
    /// <summary>
    /// These inspector values only time and size the first round; later intervals come from TimerS
    /// and TimerG. A listed scene sets AmountGroup, the number of waves, from AmountG.
    /// </summary>
    public float SpawnSingle = 2; //2 //for tower defense singles can be changed
    public int AmountSingle = 2; //2 //for tower defens singles can be changed
    public float SpawnGroup = 6;  //6 //for tower defens singles can be changed
    public int AmountGroup = 3; //3 //for tower defens singles can be changed
    public AudioClip aud;
    public bool Defend; //mode: Defend/Eliminate
    
    private int AmountS;
    private int AmountG;
    private float TimerS;
    private float TimerG;

    private AudioSource audio;
    public int countKilled;
	// Use this for initialization
	void Start () {
        if (GetComponent<AudioSource>() == null)
        {
            gameObject.AddComponent(typeof(AudioSource));
        }
        audio = GetComponent<AudioSource>();
        // Sound set to 1 mutes the cue; an unset key reads as 0, so the cue plays by default.
        if (PlayerPrefs.GetInt("Sound") != 1)
        {
            audio.PlayOneShot(aud);
        }
        //for tower defense number of enemies can be set here
        if (Application.loadedLevelName.Equals("Scene 2 Survive")  || Application.loadedLevelName.Equals("Scene 2 Eliminate"))
        {
            AmountS = 2;
            AmountG = 0;
            AmountGroup = AmountG;
            TimerS = 2;
            TimerG = 6;
        }
        if (Application.loadedLevelName.Equals("Scene 3 Survive")  || Application.loadedLevelName.Equals("Scene 3 Eliminate"))
        {
            AmountS = 3;
            AmountG = 1;
            AmountGroup = AmountG;
            TimerS = 2;
            TimerG = 6;
        }
        if (Application.loadedLevelName.Equals("Scene 4 Survive") || Application.loadedLevelName.Equals("Scene 4 Eliminate"))
        {
            AmountS = 5;
            AmountG = 1;
            AmountGroup = AmountG;
            TimerS = 2.5f;
            TimerG = 6.5f;
        }
        if (Application.loadedLevelName.Equals("Scene 5 Survive") || Application.loadedLevelName.Equals("Scene 5 Eliminate"))
        {
            AmountS = 5;
            AmountG = 2;
            AmountGroup = AmountG;
            TimerS = 3;
            TimerG = 7;
        }
        if (Application.loadedLevelName.Equals("Scene 6 Survive") || Application.loadedLevelName.Equals("Scene 6 Eliminate"))
        {
            AmountS = 4;
            AmountG = 3;
            AmountGroup = AmountG;
            TimerS = 3;
            TimerG = 8;
        }
        
        countKilled = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // Although the guard allows 0, the check below turns the toggle off at 0, so AmountSingle
        // 2 spawns exactly two.
        if (TogSingle && AmountSingle >= 0)
        {
            SpawnSingle = SpawnSingle - Time.deltaTime;
            if (SpawnSingle <= 0)
            {
                Instantiate(objectToSpawn, transform.position, transform.rotation);
                SpawnSingle = TimerS;
                AmountSingle = AmountSingle - 1;
            }
        }
        if(AmountSingle <= 0)
        {
            TogSingle = false;
        }

        if(TogGroup && AmountGroup >= 0)
        {
            SpawnGroup = SpawnGroup - Time.deltaTime;
            // A wave spawns nothing itself. It restarts the single stream with AmountS spawns,
            // then waits for another ToggleGroupSpawn.
            if(SpawnGroup <= 0)
            {
                TogSingle = true;
                AmountSingle = AmountS;
                AmountGroup = AmountGroup - 1;
                SpawnGroup = TimerG;
                TogGroup = false;
            }
        }
        // AmountGroup counts waves left; at 0 the wave toggle is cleared every frame.
        if(AmountGroup <= 0)
        {
            TogGroup = false;
        }
    }

    void UpdateKilled()
    {
        countKilled = countKilled + 1;

        // In Defend mode every kill starts a wave. Otherwise it takes exactly AmountS*2 kills,
        // e.g. 6 when AmountS is 3. When AmountS is 0, that count is never reached.
        if(countKilled == AmountS*2 || Defend)
        {
            countKilled = 0;
            ToggleGroupSpawn();
        }
    }

    void ToggleGroupSpawn()
    {
        if (PlayerPrefs.GetInt("Sound") != 1)
        {
            audio.PlayOneShot(aud);
        }
        TogGroup = true;
            
    }

    void ToggleSingleSpawn()
    {
        TogSingle = true;
    }
}
