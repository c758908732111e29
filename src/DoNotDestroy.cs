using UnityEngine;

/// <summary>
/// Keeps this object across scene loads, optionally deleting new copies that share its name.
/// </summary>
public class DoNotDestroy : MonoBehaviour {

	public bool destroyIfAlreadyExist = false;
	
	void Awake () {
        // Runs before the duplicate check, so a copy that is then destroyed still goes through it.
        DontDestroyOnLoad(transform.gameObject);
		if(destroyIfAlreadyExist == true){
			// Any other object with this name counts as a duplicate, whichever of them comes first.
			foreach(GameObject one in FindObjectsOfType(typeof(GameObject))){
				if(one.name == gameObject.name && one != gameObject){
					Destroy(gameObject);
					break;
				}
			}
		}
	}
}
