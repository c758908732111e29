/*
 * Sets the main camera's orthographic size and scales the GuiOnCamera child by size/500, so a size
 * of 250 gives a scale of 0.5.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public void zoom(float zoomTo) {
        Camera.main.orthographicSize = zoomTo;
        var guiScale = zoomTo / 500;
        camera.transform.FindChild("GuiOnCamera").localScale = new Vector3(guiScale,guiScale,guiScale);
    }
}
