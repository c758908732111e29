/*
 * Calls licenceTest on the LicenceChecker of each listed object at Start and whenever check is
 * called.
 */
using UnityEngine;

public class LicenceCheckAndroidAgain : MonoBehaviour {

	public GameObject[] checkThis;

	// Use this for initialization
	void Start () {
		check();
	}
	
	public void check() {
		foreach(GameObject go in checkThis) {
			go.GetComponent<LicenceChecker>().licenceTest();
		}
	}
}
