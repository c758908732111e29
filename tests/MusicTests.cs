using System.Linq;
using UnityEngine;
using Xunit;

public class MusicTests : SceneTest {
	private static GameObject Jukebox() {
		// Fails unless exactly one GameJukebox exists.
		Assert.Equal(1, Engine.scene.Count(go => go.name == "GameJukebox"));
		return GameObject.Find("GameJukebox");
	}

	[Fact]
	public void SceneStartsTheOneJukeboxPlayingItsClip() {
		AudioClip song = new AudioClip();
		Program.Make("Music").AddComponent<JukeboxController>().playOnStart = song;
		Program.Run(1.1f);

		AudioSource audio = Jukebox().GetComponent<AudioSource>();
		Assert.Same(song, audio.clip);
		Assert.True(audio.isPlaying);
		Assert.False(audio.mute);
	}

	[Fact]
	public void NextSceneReusesTheJukeboxTurnedDownOnLeavingAndMutesItWhenAsked() {
		Program.Make("Music").AddComponent<JukeboxController>();
		SceneButtonScript button = Program.Make("Play").AddComponent<SceneButtonScript>();
		button.targetScene = "level1-1";
		button.turnDownMusicOnChange = true;
		Program.Run(0.1f);
		GameObject jukebox = Jukebox();
		button.gameObject.SendMessage("OnMouseUpAsButton");
		Program.Run(1.6f);
		Assert.Equal("level1-1", Application.loadedLevelName);
		// Leaving with turnDownMusicOnChange leaves the carried-over jukebox at volume 0.
		Assert.Equal(0, jukebox.GetComponent<AudioSource>().volume);

		Program.Make("Music").AddComponent<JukeboxController>().muteJukeboxOnLoad = true;
		// The second GameJukebox must remove itself, leaving the first one muted and back at
		// volume 1.
		GameObject copy = Program.Make("GameJukebox");
		copy.AddComponent<DoNotDestroy>().destroyIfAlreadyExist = true;
		copy.SendMessage("Awake"); // a scene sets the field before Awake; AddComponent wakes it at once
		Program.Run(1.1f);

		Assert.Same(jukebox, Jukebox());
		Assert.True(jukebox.GetComponent<AudioSource>().mute);
		Assert.Equal(1, jukebox.GetComponent<AudioSource>().volume);
	}
}
