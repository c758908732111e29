/*
 * A hover-scaling button that glides the camera to a landmark over one second when clicked.
 */
using UnityEngine;

public class MoveToLandmarkButtonScript : MonoBehaviour {
	
	public Sprite onEnter;
    public Sprite onNormal;
	
	private Vector3 initScale;

	public GameObject landmark;
	
	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	void OnMouseEnter() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);

		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseOver() {
		// Called every frame while hovered, so the grow tween and the sprite are reapplied each
		// frame.
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x + initScale.x*0.2f,initScale.y + initScale.y*0.2f,initScale.z + initScale.z*0.2f), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseExit() {
		iTween.ScaleTo(this.gameObject,new Vector3(initScale.x,initScale.y,initScale.z), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onNormal;
	}
	
	void OnMouseUpAsButton() {
		// Uses the landmark's full position, including z, and needs an object named Main Camera.
		iTween.MoveTo(GameObject.Find("Main Camera"), landmark.transform.position, 1);
	}
}
