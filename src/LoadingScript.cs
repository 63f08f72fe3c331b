/*
 * Shows a loading screen while a scene loads in the background. LevelSelected stores the scene
 * name and raises a flag, and the next Update starts the coroutine once. The coroutine reveals
 * four hidden objects, then updates a percentage label and the bar's width each frame until
 * loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class LoadingScript : MonoBehaviour {
    private string LevelToLoad;
    public GameObject back, text, progEmp, progDone;
    private int loadProgress;
    /// <summary>
    /// Set by LevelSelected and cleared by Update right after it starts the coroutine, so each call
    /// starts one load.
    /// </summary>
    private bool cor;
	// Use this for initialization
	void Start () {
        back.SetActive(false);
        text.SetActive(false);
        progEmp.SetActive(false);
        progDone.SetActive(false);
	}

	public void LevelSelected(string lev)
    {
        Debug.Log("hello");
        LevelToLoad = lev;
        cor = true;

        
    }
	// Update is called once per frame
	void Update () {
	    if(cor)
        {
            StartCoroutine(DisplayLoadingScreen(LevelToLoad));
            cor = false;
        }
	}
    IEnumerator DisplayLoadingScreen(string Level)
    {
        back.SetActive(true);
        text.SetActive(true);
        progEmp.SetActive(true);
        progDone.SetActive(true);
        progDone.transform.localScale = new Vector3(loadProgress, progDone.transform.localScale.y, progDone.transform.localScale.z);
        text.GetComponent<GUIText>().text = "Loading Progress " + loadProgress + "%";
        AsyncOperation async = Application.LoadLevelAsync(Level);
        while (!async.isDone)
        {

            // With progress 0.45 the label reads 45% and the bar's x scale becomes 0.45; the cast
            // truncates, so 0.459 also shows 45.
            loadProgress = (int)(async.progress * 100);
            text.GetComponent<GUIText>().text = "Loading Progress " + loadProgress + "%";
            progDone.transform.localScale = new Vector3(async.progress, progDone.transform.localScale.y, progDone.transform.localScale.z);
            yield return null;
        }
    }
}
