/*
 * Ensures a jukebox object named GameJukebox exists, creating it from Resources when absent. It
 * then sets the clip, tweens the volume and applies the mute choice.
 */
using UnityEngine;

public class JukeboxController : MonoBehaviour {
    
	public AudioClip playOnStart;
	
	private GameObject jukeboxObject;
	private MusicManager musicManager;
    public bool muteJukeboxOnLoad = false;		
	void Awake () {
		
		jukeboxObject = GameObject.Find("GameJukebox");
		
		// An existing GameJukebox is reused rather than duplicated.
		if(jukeboxObject) {
			musicManager = jukeboxObject.GetComponent<MusicManager>();
		} else {
			//instantiate
            jukeboxObject = Instantiate(Resources.Load("GameJukebox")) as GameObject;
			// Renaming removes the Clone suffix Unity adds, so later lookups by name find this
			// object.
			jukeboxObject.name = "GameJukebox";
			musicManager = jukeboxObject.GetComponent<MusicManager>();
		}
	}

	// Use this for initialization
	void Start () {
        if(playOnStart){
            musicManager.setAudioClip(playOnStart);
        }
        // Tweens the jukebox audio to volume 1 and pitch 1 over one second.
        iTween.AudioTo(jukeboxObject, 1,1,1 );
        if (muteJukeboxOnLoad) {
            musicManager.muteMusic(true);
        } else {
            musicManager.muteMusic(false);
        }
	}
}
