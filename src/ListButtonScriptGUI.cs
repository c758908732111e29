/*
 * Passes a click on this object to the assigned Lister in its direction, with no hover feedback.
 */
using UnityEngine;

public class ListButtonScriptGUI : MonoBehaviour {

	public Lister.ListDirection ld;
	
	public Lister lister;

	// Use this for initialization
	void Start () {
		
	}
	
	void OnMouseEnter() {
		
	}
	
	void OnMouseOver() {
		
	}
	
	void OnMouseExit() {
		
	}
	
	void OnMouseUpAsButton() {
		lister.changeItem(ld);
	}
}
