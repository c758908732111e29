/*
 * Tests for the camera and UI scripts: paging a comic between landmarks, stepping the tutorial by
 * clicks, pinch zoom, the FPS label and the screen-percentage helpers. Each test builds its
 * objects by name, advances engine time and asserts positions, sizes or labels.
 */
using UnityEngine;
using Xunit;

public class ViewerTests : SceneTest {
	private static Camera MainCamera() {
		GameObject go = Program.Make("Main Camera");
		// The tag lets `Camera.main` find this camera; it starts orthographic with size 250.
		go.tag = "MainCamera";
		Camera camera = go.AddComponent<Camera>();
		camera.isOrthoGraphic = true;
		camera.orthographicSize = 250;
		return camera;
	}

	private static ListButtonScript Arrow(Lister lister, Lister.ListDirection ld) {
		ListButtonScript arrow = Program.Make(ld + " arrow").AddComponent<ListButtonScript>();
		arrow.lister = lister;
		arrow.ld = ld;
		return arrow;
	}

	[Fact]
	public void ComicViewerPansToTheNextLandmarkZoomingOutAndBackInAndStopsAtTheEnds() {
		Camera camera = MainCamera();
		camera.gameObject.AddComponent<CameraController>();
		Transform gui = Program.Make("GuiOnCamera", 0, 0, camera.gameObject).transform;
		ComixLister comix = Program.Make("Comix").AddComponent<ComixLister>();
		// The landmarks lie at x = 0, 1000 and 2000, and the camera starts at the first one.
		comix.landmarks = new[] { Program.Make("page1", 0), Program.Make("page2", 1000), Program.Make("page3", 2000) };
		ListButtonScript left = Arrow(comix, Lister.ListDirection.left);
		ListButtonScript right = Arrow(comix, Lister.ListDirection.right);
		Program.Run(2.1f);

		// At the first landmark, paging left leaves the camera at x = 0 and size 250.
		left.gameObject.SendMessage("OnMouseUpAsButton");
		Program.Run(2.1f);
		Assert.Equal(0, camera.transform.position.x);
		Assert.Equal(250, camera.orthographicSize);

		right.gameObject.SendMessage("OnMouseUpAsButton");
		// About 0.6 s into the move the view is zoomed out to size 500; by 2.1 s it is back at 250
		// on the next landmark. The asserted GUI scale fits size / 500: 500 gives 1 and 250 gives
		// 0.5.
		Program.Run(0.6f);
		Assert.Equal(500, camera.orthographicSize);
		Assert.Equal(1, gui.localScale.x);
		Program.Run(1.5f);
		Assert.Equal(250, camera.orthographicSize);
		Assert.Equal(0.5f, gui.localScale.x);
		Assert.Equal(1000, camera.transform.position.x);
	}

	[Fact]
	public void TutorialRunsAStepAClickAndTheSeventhLeavesTheBobbingArrow() {
		foreach (string name in new[] { "Bubble1", "Bubble2", "Bubble3", "Bubble4", "Bubble5", "mole" }) {
			Program.Make(name, -2000);
		}
		GameObject arrow = Program.Make("arrow", 0, -1000);
		arrow.AddComponent<Arrow>();
		FirstTutorial tutorial = Program.Make("Tutorial").AddComponent<FirstTutorial>();
		Program.Run(0.1f);

		(string name, float x)[][] steps = {
			new[] { ("Bubble1", 0f) },
			new[] { ("mole", 300f) },
			new[] { ("Bubble2", 0f), ("Bubble1", 2000f) },
			new[] { ("Bubble3", 0f), ("Bubble2", 2000f) },
			new[] { ("Bubble4", 0f), ("Bubble3", 2000f) },
			new[] { ("Bubble5", 0f), ("Bubble4", 2000f) },
			new[] { ("Bubble5", 2000f) },
		};
		// Each click moves the listed objects, and 0.6 s later they must sit at the given x
		// values.
		foreach ((string name, float x)[] moved in steps) {
			Press(tutorial);
			Program.Run(0.6f);
			Assert.All(moved, step => Assert.Equal(step.x, GameObject.Find(step.name).transform.position.x));
		}
		// Unity objects test false once destroyed, so the seventh click removed the tutorial.
		Assert.False(tutorial);
		// Afterwards the arrow bobs between y = 250 and y = 300 at x = 0.
		Assert.InRange(arrow.transform.position.y, 250, 300);
		Program.Run(0.4f);
		Assert.Equal(250, arrow.transform.position.y, 0.5f);
		Program.Run(1);
		Assert.Equal(300, arrow.transform.position.y, 0.5f);
		Assert.Equal(0, arrow.transform.position.x);
	}

	[Fact]
	public void PinchClosingBy20PixelsZoomsOutWithinTheCameraLimits() {
		Camera camera = MainCamera();
		camera.gameObject.AddComponent<PinchToZoom>();
		// The fingers were at 100 and 200 and are now at 110 and 190, so the gap shrank from 100
		// to 80 pixels.
		Touch left = new Touch { position = new Vector2(110, 0), deltaPosition = new Vector2(10, 0) };
		Touch right = new Touch { position = new Vector2(190, 0), deltaPosition = new Vector2(-10, 0) };
		Program.Run(0.1f);

		Input.SetTouches(left);
		Engine.RunFrame(0.1f);
		// A single touch does not zoom.
		Assert.Equal(250, camera.orthographicSize);
		Input.SetTouches(left, right);
		Engine.RunFrame(0.1f);
		Assert.Equal(260, camera.orthographicSize);

		camera.isOrthoGraphic = false;
		// With a perspective camera the same pinch pushes the field of view up, and it is held at
		// 179.9.
		camera.fieldOfView = 175;
		Engine.RunFrame(0.1f);
		Assert.Equal(179.9f, camera.fieldOfView);
	}

	[Fact]
	public void FpsLabelShowsTheFramesOfTheFirstSecondOnceItCloses() {
		Program.Make("FPS").AddComponent<FPSShow>();
		// The 65 frames of 1/64 s already pass one second, yet the label still shows 0. Only the
		// 66th frame shows the count, 66.
		for (int frame = 1; frame <= 65; frame++) {
			Engine.RunFrame(1f / 64);
		}
		Assert.Equal("0", Engine.LastLabel);
		Engine.RunFrame(1f / 64);
		Assert.Equal("66", Engine.LastLabel);
	}

	[Fact]
	public void ScreenHelpersArePercentagesOfTheScreen() {
		Screen.SetResolution(1280, 720, true);
		GameManager game = Program.Make("Game").AddComponent<GameManager>();

		// 50 % of 1280 is 640, and 10 % of 720 is 72.
		Assert.Equal(640, game.CalcHorizontal(50));
		Assert.Equal(72, game.CalcVertical(10));
		Assert.Equal(43, game.fontSize());
	}
}
