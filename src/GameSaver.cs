using UnityEngine;
using System.IO; 

/// <summary>
/// Start only checks whether a file exists and ignores the result.
/// </summary>
public class GameSaver : MonoBehaviour {

	// Use this for initialization
	void Start () {
        File.Exists(Application.dataPath + "test.txt");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
