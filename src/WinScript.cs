/*
 * On start, overwrites the SavedLevel preference with the level number set in the inspector.
 */
using UnityEngine;

public class WinScript : MonoBehaviour {

    public int levelToUnlockForTest;

    // Use this for initialization
    void Start () {
        PlayerPrefs.SetInt("SavedLevel", levelToUnlockForTest);
    }
}
