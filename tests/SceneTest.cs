using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each on a new scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest {
	protected SceneTest() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("test");
	}
}
