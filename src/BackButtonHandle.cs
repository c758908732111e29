/*
 * Pressing Escape quits the game from the MainMenu scene and otherwise loads the scene named in
 * backTo.
 */
using UnityEngine;

public class BackButtonHandle : MonoBehaviour {

    public string backTo;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            HandleBackbutton();
        }
    }

    void HandleBackbutton() {
        if (Application.loadedLevelName == "MainMenu") {
            Application.Quit();
        } else {
        	// Going back to MainMenu destroys the object named WinSound before the new scene
        	// loads.
        	if(backTo == "MainMenu"){
        		Destroy(GameObject.Find("WinSound").gameObject);
        	}
        	
			Application.LoadLevel(backTo);
		}

    }
}
