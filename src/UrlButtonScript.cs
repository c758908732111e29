/*
 * A hover-scaling button that opens URL through Application.OpenURL when clicked.
 */
using UnityEngine;

public class UrlButtonScript : MonoBehaviour {
	
	public Sprite onEnter;
    public Sprite onNormal;
	public string URL;
    
	private Vector3 initScale;

	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	void OnMouseEnter() {
		// Grows to 1.2 times the scale recorded in Start over one second while the hover sprite
		// replaces the normal one.
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);

		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseOver() {
	}
	
	void OnMouseExit() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x,initScale.y,initScale.z), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onNormal;
	}
	
	void OnMouseUpAsButton() {
		Application.OpenURL(URL);
	}
}
