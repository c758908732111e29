/*
 * A button that fades the camera out, optionally fades the jukebox music to silence, and loads
 * targetScene once 1.5 seconds have passed. Hovering enlarges it by a fifth and swaps its sprite.
 */
using UnityEngine;

public class SceneButtonScript : MonoBehaviour {
	
	public Sprite onEnter;
    public Sprite onNormal;
	public string targetScene;
	private float changeSceneTimerCountDown = 0;
	private bool changeSceneTimerIsRunning = false;
    
	private Vector3 initScale;
	public bool turnDownMusicOnChange;

	// Use this for initialization
	void Start () {
		initScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		// Update drives the delay only after a click has set the flag.
		if(changeSceneTimerIsRunning)
		{
			changeSceneTimer();
		}
	}
	
	void OnMouseEnter() {
        iTween.ScaleTo(this.gameObject, new Vector3(initScale.x + initScale.x * 0.2f, initScale.y + initScale.y * 0.2f, initScale.z + initScale.z * 0.2f), 1f);

		transform.GetComponent<SpriteRenderer>().sprite = onEnter;
	}
	
	void OnMouseOver() {
	}
	
	void OnMouseExit() {
        iTween.ScaleTo(this.gameObject, new Vector3(initScale.x, initScale.y, initScale.z), 1f);
		
		transform.GetComponent<SpriteRenderer>().sprite = onNormal;
	}
	
	void OnMouseUpAsButton() {
		changeScene();
	}
	
	private void changeScene()
	{
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(1f, 1f);
		if (turnDownMusicOnChange)
        {
            GameObject music = GameObject.Find("GameJukebox");
            // The volume fades only if a GameJukebox object exists. Otherwise the scene still
            // changes.
            if (music)
            {
                iTween.AudioTo(music, 0f, 1f, 1f);
            }
        }
        changeSceneTimerIsRunning = true;
	}
	
	private void changeSceneTimer()
	{
		// Accumulates frame time. The load waits 1.5 seconds so the one-second fades finish first.
		changeSceneTimerCountDown += Time.deltaTime;
		
		if(changeSceneTimerCountDown >= 1.5F)
		{
			if (targetScene == "MainMenu")
			{
			}
			Application.LoadLevel(targetScene);
			// Clearing the flag keeps the load from repeating on later frames.
			changeSceneTimerIsRunning = false;
		}
	}
}
