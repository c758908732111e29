/*
 * Pans the main camera between an ordered array of landmark objects in response to left and right
 * list commands. Start pans to the first landmark. Each accepted step tweens to the neighbouring
 * landmark over two seconds. During the pan, two value tweens send their values by message to a
 * zoom method on the camera object: first a zoom-out, then a delayed zoom-in. A step past either
 * end of the array is ignored.
 */
using UnityEngine;
using System.Collections;

public class ComixLister : Lister {
    
	public GameObject[] landmarks;

    /// <summary>
    /// Index of the current landmark; it starts at 0 and changeItem keeps it within 0 to Length-1.
    /// </summary>
    private int actualLandmark;

	private Hashtable hashtableZoomIn;
	private Hashtable hashtableZoomOut;

	private GameObject camera;

	void Awake() {
        hashtableZoomIn = new Hashtable();
		hashtableZoomIn.Add( "from", 500);
        hashtableZoomIn.Add( "to", 250);
        hashtableZoomIn.Add( "time", 0.5f);
        // The 0.7 s delay lets the 0.5 s zoom-out from 250 to 500 finish first, so each step zooms
        // out and then back to 250 by 1.2 s, inside the 2 s pan.
        hashtableZoomIn.Add( "delay", 0.7f);
        hashtableZoomIn.Add( "onupdate", "zoom");
        
        hashtableZoomOut = new Hashtable();
        hashtableZoomOut.Add( "from", 250);
        hashtableZoomOut.Add( "to", 500);
        hashtableZoomOut.Add( "time", 0.5f);
		hashtableZoomOut.Add( "delay", 0);
        hashtableZoomOut.Add( "onupdate", "zoom");
    }

	// Use this for initialization
	void Start () {
        camera = GameObject.Find("Main Camera").gameObject;
        iTween.MoveTo(camera, landmarks[actualLandmark].transform.position,2f);
	}

    public override void changeItem(ListDirection ld) {

        if (ld == ListDirection.left) {
            if (actualLandmark >= 1) {
                iTween.MoveTo(camera, landmarks[actualLandmark-1].transform.position,2f);
                iTween.ValueTo(camera, hashtableZoomOut);
                iTween.ValueTo(camera, hashtableZoomIn);
                actualLandmark--;
            }
        }
        if (ld == ListDirection.right) {
            if (actualLandmark < (landmarks.Length-1)) {
                iTween.MoveTo(camera, landmarks[actualLandmark+1].transform.position,2f);
                iTween.ValueTo(camera, hashtableZoomOut);
                iTween.ValueTo(camera, hashtableZoomIn);
                actualLandmark++;
            }
        }
    }
}
