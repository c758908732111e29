using UnityEngine;

/// <summary>
/// Its callbacks are empty and nothing shown calls checkSave.
/// </summary>
public class SaveDataManager : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	    
	}
    
    void Start() {

    }

	// Update is called once per frame
	void Update () {
	    
	}

    void checkSave() {
        if (!PlayerPrefs.HasKey("firstRun")) {
            PlayerPrefs.SetInt("firstRun",0);
        }
    }
}
