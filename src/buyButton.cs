/*
 * Grows the object by a fifth over one second while the pointer hovers, then returns it to the
 * scale recorded at start.
 */
using UnityEngine;
using SimpleJSON;

public class buyButton : MonoBehaviour {
	public string productId;
	private Vector3 initScale;
	public string purchased;

	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	void OnMouseEnter(){
		// Each axis becomes 1.2 times its starting value, so a scale of 2 grows to 2.4.
		iTween.ScaleTo(gameObject, new Vector3(initScale.x+initScale.x*0.2f, initScale.y+initScale.y*0.2f, initScale.z+initScale.z*0.2f), 1f );
	}

	void OnMouseExit(){
		iTween.ScaleTo(gameObject, new Vector3(initScale.x, initScale.y, initScale.z), 1f );
	}
	
	void OnMouseUpAsButton(){

	}
}
