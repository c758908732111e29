using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	protected SceneTest() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Input.SetTouches();
		Application.LoadLevel("test");
	}

	// A button the pointer can hover: a sprite and the button's script.
	protected static T Button<T>(string name) where T : Component, new() {
		GameObject go = Program.Make(name);
		go.AddComponent<SpriteRenderer>();
		return go.AddComponent<T>();
	}

	protected static void Press(Component button) {
		button.gameObject.SendMessage("OnMouseUpAsButton");
	}
}
