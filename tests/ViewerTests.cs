using UnityEngine;
using Xunit;

public class ViewerTests : SceneTest {
	private static Camera MainCamera() {
		GameObject go = Program.Make("Main Camera");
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
		comix.landmarks = new[] { Program.Make("page1", 0), Program.Make("page2", 1000), Program.Make("page3", 2000) };
		ListButtonScript left = Arrow(comix, Lister.ListDirection.left);
		ListButtonScript right = Arrow(comix, Lister.ListDirection.right);
		Program.Run(2.1f);

		left.gameObject.SendMessage("OnMouseUpAsButton");
		Program.Run(2.1f);
		Assert.Equal(0, camera.transform.position.x);
		Assert.Equal(250, camera.orthographicSize);

		right.gameObject.SendMessage("OnMouseUpAsButton");
		Program.Run(0.6f);
		Assert.Equal(500, camera.orthographicSize);
		Assert.Equal(1, gui.localScale.x);
		Program.Run(1.5f);
		Assert.Equal(250, camera.orthographicSize);
		Assert.Equal(0.5f, gui.localScale.x);
		Assert.Equal(1000, camera.transform.position.x);
	}
}
