using UnityEngine;
using SimpleJSON;

/// <summary>
/// Both handlers are empty, so attaching this component changes nothing.
/// </summary>
public class androidCheckLicences : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDownAsButton () {
		
	}
}
