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
			// Find returns the first object with this name, which may be this very one; only a
			// different match counts as a duplicate.
			GameObject one = GameObject.Find(gameObject.name);
			if(one && one.gameObject != gameObject){
				Destroy(gameObject);
			}
		}
	}
}
