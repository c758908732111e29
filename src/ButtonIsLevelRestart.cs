using UnityEngine;

/// <summary>
/// Makes the button reload the scene it is in.
/// </summary>
public class ButtonIsLevelRestart : MonoBehaviour {

	private GameManager gameManager;
	
	void Start () {
        transform.GetComponent<SceneButtonScript>().targetScene = Application.loadedLevelName;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
