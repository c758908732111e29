using UnityEngine;

/// <summary>
/// A list arrow button. Hovering enlarges it by a fifth and swaps its sprite, and a click steps the
/// MenuLister in the configured direction.
/// </summary>
public class LevelListButtonScript : MonoBehaviour {
	
	public Sprite onEnter;
    public Sprite onNormal;
	
	private Vector3 initScale;
	public Lister.ListDirection ld;
	
	public MenuLister menuLister;

	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	void OnMouseEnter() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);

		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseOver() {
		// Runs every frame while the pointer stays over the button, so the grow tween and the
		// hover sprite are reapplied each frame.
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseExit() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x,initScale.y,initScale.z), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onNormal;
	}
	
	void OnMouseUpAsButton() {
		menuLister.changeItem(ld);
	}
}
