/*
 * An arrow button for a Lister. Hovering enlarges it by a fifth and swaps its sprite, and a click
 * steps the list in the configured direction.
 */
using UnityEngine;

public class ListButtonScript : MonoBehaviour {
	
	public Sprite onEnter;
    public Sprite onNormal;
	
	private Vector3 initScale;
	public Lister.ListDirection ld;
	
	public Lister lister;
	public bool chechLicenceOnPress;

	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	void OnMouseEnter() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);

		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseOver() {
	}
	
	void OnMouseExit() {
		// Returns to the scale recorded in Start, not the current one.
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x,initScale.y,initScale.z), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onNormal;
	}
	
	void OnMouseUpAsButton() {
		lister.changeItem(ld);
        if (chechLicenceOnPress)
        {
        }
	}
}
