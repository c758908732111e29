using UnityEngine;
using Xunit;

public class ButtonTests : SceneTest {
	/// <summary>
	/// Builds a LicenceChecker button whose ButtonText child starts as "PLAY"; Label reads that
	/// text back.
	/// </summary>
	private static LicenceChecker Pack(string name) {
		LicenceChecker pack = Button<LicenceChecker>(name);
		Program.Make("ButtonText", 0, 0, pack.gameObject).AddComponent<TextMesh>().text = "PLAY";
		return pack;
	}

	private static string Label(LicenceChecker pack) {
		return pack.transform.FindChild("ButtonText").GetComponent<TextMesh>().text;
	}

	[Fact]
	public void FreePackOpensItsSceneOneAndAHalfSecondsAfterThePressBehindTheCameraFade() {
		LicenceChecker pack = Pack("Pack1");
		pack.isFree = true;
		pack.targetScene = "LevelSelect1";
		Program.Run(0.1f);
		Assert.Equal("PLAY", Label(pack));

		Press(pack);
		// At 1.4 s the old level is still loaded under a fully opaque fade, and by 1.6 s the
		// target scene is loaded, so the load falls between the two.
		Program.Run(1.4f);
		Assert.Equal("test", Application.loadedLevelName);
		Assert.Equal(1, GameObject.Find("iTween Camera Fade").GetComponent<SpriteRenderer>().color.a);
		Program.Run(0.2f);
		Assert.Equal("LevelSelect1", Application.loadedLevelName);
	}

	[Fact]
	public void PaidPackStaysLockedReadsBuyAgainOnRecheckAndOpensTheShop() {
		LicenceChecker pack = Pack("Pack2");
		pack.productList = new[] { "pack2" };
		pack.targetScene = "LevelSelect2";
		LicenceCheckAndroidAgain again = Program.Make("Licences").AddComponent<LicenceCheckAndroidAgain>();
		again.checkThis = new[] { pack.gameObject };
		Program.Run(0.1f);
		Assert.Equal("BUY", Label(pack));

		// Resetting the text to "PLAY" makes check() prove that it writes "BUY" again, rather than
		// finding it already there.
		pack.transform.FindChild("ButtonText").GetComponent<TextMesh>().text = "PLAY";
		again.check();
		Assert.Equal("BUY", Label(pack));

		Press(pack);
		// A locked pack opens ShopScreen, not its targetScene.
		Program.Run(1.6f);
		Assert.Equal("ShopScreen", Application.loadedLevelName);
	}

	[Fact]
	public void SceneButtonGrowsWhileHoveredAndItsRestartReloadsTheLevelAfterTheFade() {
		Application.LoadLevel("level1-5");
		SceneButtonScript button = Button<SceneButtonScript>("Restart");
		button.onEnter = new Sprite();
		button.onNormal = new Sprite();
		button.turnDownMusicOnChange = true;
		button.gameObject.AddComponent<ButtonIsLevelRestart>();
		// Starting at scale 2, the hover size of 2.4 shows a growth of one fifth, and leaving
		// hover gives back exactly 2.
		button.transform.localScale = new Vector3(2, 2, 2);
		SpriteRenderer sprite = button.GetComponent<SpriteRenderer>();
		Program.Run(0.1f);

		button.gameObject.SendMessage("OnMouseEnter");
		Program.Run(1.1f);
		Assert.Equal(new Vector3(2.4f, 2.4f, 2.4f), button.transform.localScale);
		Assert.Same(button.onEnter, sprite.sprite);
		button.gameObject.SendMessage("OnMouseExit");
		Program.Run(1.1f);
		Assert.Equal(new Vector3(2, 2, 2), button.transform.localScale);
		Assert.Same(button.onNormal, sprite.sprite);

		Press(button);
		// The button is still alive at 1.4 s and gone at 1.6 s, once the same level, level1-5, has
		// been loaded again.
		Program.Run(1.4f);
		Assert.True(button);
		Program.Run(0.2f);
		Assert.False(button);
		Assert.Equal("level1-5", Application.loadedLevelName);
	}

	private static void PressBack(string backTo) {
		// One frame runs first so the handler has started before Escape is pressed. Escape is then
		// down during the frame after the press.
		Program.Make("Back").AddComponent<BackButtonHandle>().backTo = backTo;
		Program.Run(0.1f);
		Input.PressKey(KeyCode.Escape);
		Program.Run(0.1f);
	}

	[Fact]
	public void BackKeyLoadsBackToDroppingWinSoundForTheMenuAndQuitsFromTheMenu() {
		Application.LoadLevel("level1-1");
		GameObject winSound = Program.Make("WinSound");
		// WinSound survives the load of LevelSelect1 but not the load of MainMenu. An empty backTo
		// quits instead of loading.
		Object.DontDestroyOnLoad(winSound);
		PressBack("LevelSelect1");
		Assert.Equal("LevelSelect1", Application.loadedLevelName);
		Assert.True(winSound);

		PressBack("MainMenu");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(winSound);
		Assert.False(Engine.QuitRequested);

		PressBack("");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void LinkButtonOpensItsUrl() {
		UrlButtonScript link = Button<UrlButtonScript>("Link");
		link.URL = "https://example.org/more-games";
		Program.Run(0.1f);

		Press(link);
		Assert.Equal("https://example.org/more-games", Engine.OpenedURL);
	}

	[Fact]
	public void MenuArrowsShowTheNextItemAndStopAtTheEnds() {
		MenuLister menu = Program.Make("Menu").AddComponent<MenuLister>();
		// The shown item sits at x 0 and the others at 1000. Left on the first item and right on
		// the last both leave the positions unchanged.
		menu.items = new[] { Program.Make("page1", 0), Program.Make("page2", 1000), Program.Make("page3", 1000) };
		LevelListButtonScript left = Button<LevelListButtonScript>("left");
		left.menuLister = menu;
		left.ld = Lister.ListDirection.left;
		LevelListButtonScript right = Button<LevelListButtonScript>("right");
		right.menuLister = menu;
		right.ld = Lister.ListDirection.right;
		Program.Run(0.1f);

		Press(left);
		Assert.Equal(new[] { 0f, 1000, 1000 }, Xs(menu));
		Press(right);
		Assert.Equal(new[] { 1000f, 0, 1000 }, Xs(menu));
		Press(right);
		Press(right);
		Assert.Equal(new[] { 1000f, 1000, 0 }, Xs(menu));
		Press(left);
		Assert.Equal(new[] { 1000f, 0, 1000 }, Xs(menu));
	}

	private static float[] Xs(MenuLister menu) {
		return System.Array.ConvertAll(menu.items, item => item.transform.position.x);
	}

	[Fact]
	public void LandmarkButtonMovesTheMainCameraToItsLandmark() {
		GameObject camera = Program.Make("Main Camera");
		MoveToLandmarkButtonScript button = Button<MoveToLandmarkButtonScript>("Go");
		button.landmark = Program.Make("Landmark");
		button.landmark.transform.position = new Vector3(500, 300, -10);
		Program.Run(0.1f);

		Press(button);
		Program.Run(1.1f);
		// After 1.1 s the camera sits exactly on the landmark, including its z of -10.
		Assert.Equal(new Vector3(500, 300, -10), camera.transform.position);
	}

	[Fact]
	public void ShopBuyButtonGrowsByAFifthWhileHovered() {
		buyButton buy = Program.Make("Buy").AddComponent<buyButton>();
		Program.Run(0.1f);

		buy.gameObject.SendMessage("OnMouseEnter");
		Program.Run(1.1f);
		Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), buy.transform.localScale);
		buy.gameObject.SendMessage("OnMouseExit");
		Program.Run(1.1f);
		Assert.Equal(new Vector3(1, 1, 1), buy.transform.localScale);
	}
}
