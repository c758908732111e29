/*
 * Wraps an AudioSource for muting and for switching and playing a clip, defaulting to the
 * AudioSource on its own object.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

    public AudioSource audioSource;

	// Use this for initialization
	void Start () {
	    if(!audioSource){
            audioSource = transform.GetComponent<AudioSource>();
        }
	}
	
	public void muteMusic(bool mute) {
        audioSource.mute = mute;
    }

    public void setAudioClip(AudioClip audioClip) {
        audioSource.clip = audioClip;
        // Play starts the new clip from the beginning straight after it is assigned.
        audioSource.Play();
    }
}
