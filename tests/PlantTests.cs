/*
 * Each test builds a small grid of plant scripts on a freshly loaded level, taps one plant and
 * then checks three kinds of result. It checks which plants flipped `isGood`, which animation
 * names were queued on track 1, and either the level manager's click count or the integer stored
 * in PlayerPrefs under "level1-1". The factory helpers at the bottom add the script to a bare
 * plant object and wire its child parts before the first run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The plant kinds' rules, tapped in small grids (column c at x = 200c, row r at y = -200r).
public class PlantTests : SceneTest {
	private readonly LevelManager lm;

	public PlantTests() {
		// This runs after the SceneTest constructor has reset the engine and PlayerPrefs, so every
		// test starts with a new level and its click count.
		lm = Program.LoadLevel("level1-1", 1, 3);
	}

	private static void Tap(Component plant) {
		Press(plant);
		Program.Run(2);
	}

	/// <summary>
	/// Returns the sprite name of the "stand" child; the crab test expects "GoodStand" or
	/// "BadStand".
	/// </summary>
	private static string Stand(Component plant) {
		return plant.transform.FindChild("stand").GetComponent<SpriteRenderer>().sprite.name;
	}

	private static string[] Track(GameObject part) {
		// Names of the entries on track 1 in order, so a test can check that "upsea" came before
		// "spinsea".
		return part.GetComponent<SkeletonAnimation>().state.tracks[1].Select(entry => entry.name).ToArray();
	}

	[Fact]
	public void SeaPlantFlipsItsRowAndColumnItselfOnceAndSpinsOnTheWin() {
		GoodAndEvilAtSeaPlantScript tapped = Sea(0, 0, false);
		GoodAndEvilAtSeaPlantScript inRow = Sea(1, 0, false);
		GoodAndEvilAtSeaPlantScript inColumn = Sea(0, 1, false);
		GoodAndEvilAtSeaPlantScript elsewhere = Sea(1, 1, true);
		Program.Run(2);

		Tap(tapped);
		// Only the tapped plant, its row neighbour and its column neighbour started evil;
		// `elsewhere` was already good, so all four good means the flip reached exactly those
		// three.
		Assert.True(tapped.isGood && inRow.isGood && inColumn.isGood && elsewhere.isGood);
		Assert.Equal(new[] { "upsea", "spinsea" }, Track(tapped.goodPlant));
		// After this winning tap, 3 is stored under the level's name.
		Assert.Equal(3, PlayerPrefs.GetInt("level1-1"));
	}

	[Fact]
	public void GoodCactusFlipsItsRowAndColumnAndEvilCactusOnlyRefuses() {
		GoodAndCactusPlantScript cactus = Cactus(0, 0, true);
		GoodAndEvilPlantScript inRow = Program.GoodAndEvilPlant(1, 0, true);
		GoodAndCactusPlantScript inColumn = Cactus(0, 1, false);
		Program.Run(2);

		// The good cactus flips itself, `inRow` and `inColumn`, and the tap counts once.
		Tap(cactus);
		Assert.False(cactus.isGood);
		Assert.False(inRow.isGood);
		Assert.True(inColumn.isGood);
		Assert.Equal(1, lm.clicksCount);

		// Tapping the now-evil cactus changes nothing, queues "ban" and is not counted, so the
		// click count stays 1.
		Tap(cactus);
		Assert.False(cactus.isGood);
		Assert.False(inRow.isGood);
		Assert.Equal("ban", Track(cactus.cactusPlant)[0]);
		Assert.Equal(1, lm.clicksCount);
	}

	[Fact]
	public void SamuraiFlipsRowColumnAndItselfWhenGoodAndOnlyItsAttackLineWhenEvil() {
		SamuraiPlantScript vertical = Samurai(0, 0, true, SamuraiPlantScript.Direction.vertial);
		GoodAndEvilPlantScript below = Program.GoodAndEvilPlant(0, 1, true);
		SamuraiPlantScript horizontal = Samurai(1, 1, false, SamuraiPlantScript.Direction.horizontal);
		GoodAndEvilPlantScript underHorizontal = Program.GoodAndEvilPlant(1, 2, true);
		Program.Run(2);

		// When good, the vertical samurai flips itself and its column: `below` turns evil and no
		// score is stored yet.
		Tap(vertical);
		Assert.False(vertical.isGood);
		Assert.False(below.isGood);
		Assert.Equal(0, PlayerPrefs.GetInt("level1-1"));

		// When evil, it flips only its column, so `below` turns good again while the samurai stays
		// evil.
		Tap(vertical);
		Assert.False(vertical.isGood);
		Assert.True(below.isGood);
		Assert.Equal("attack_vertical", Track(vertical.samuraiPlant)[0]);
		Assert.Equal(2, PlayerPrefs.GetInt("level1-1"));

		// The evil horizontal samurai at (1, 1) flips its row, which reaches `below` at (0, 1). It
		// leaves `underHorizontal` in its own column untouched.
		Tap(horizontal);
		Assert.False(horizontal.isGood);
		Assert.False(below.isGood);
		Assert.True(underHorizontal.isGood);
		Assert.Equal("attack_horizontal", Track(horizontal.samuraiPlant)[0]);
		Assert.Equal("horizontal", horizontal.samuraiPlant.GetComponent<SkeletonAnimation>().skeleton.skin);
	}

	[Fact]
	public void GoodCrabFlipsItselfAndWhatIsLeftOfItInItsRowAndEvilCrabOnlyCountsAMove() {
		GoodAndEvilPlantScript left = Program.GoodAndEvilPlant(0, 0, true);
		CrabPlantScript crab = Crab(1, 0, true);
		GoodAndEvilPlantScript right = Program.GoodAndEvilPlant(2, 0, true);
		CrabPlantScript evilCrab = Crab(0, 1, false);
		Program.Run(2);
		Assert.Equal("GoodStand", Stand(crab));
		Assert.Equal("BadStand", Stand(evilCrab));

		// The crab faces left, so `left` and the crab turn evil while `right` stays good, and the
		// stand sprite follows the crab's new side.
		Tap(crab);
		Assert.False(left.isGood);
		Assert.False(crab.isGood);
		Assert.True(right.isGood);
		Assert.Contains("attack_left", Track(crab.crabPlant));
		Assert.Equal("BadStand", Stand(crab));

		// The evil crab at (0, 1) leaves `left` at (0, 0) as it was, yet unlike the evil cactus
		// its tap raises the click count to 2.
		Tap(evilCrab);
		Assert.False(evilCrab.isGood);
		Assert.False(left.isGood);
		Assert.Equal(2, lm.clicksCount);
	}

	private static GoodAndEvilAtSeaPlantScript Sea(int c, int r, bool isGood) {
		GameObject go = Program.Plant(c, r);
		GoodAndEvilAtSeaPlantScript plant = go.AddComponent<GoodAndEvilAtSeaPlantScript>();
		plant.goodPlant = Program.Part(go, "good");
		plant.evilPlant = Program.Part(go, "evil");
		plant.plantStand = Program.Part(go, "stand");
		plant.isGood = isGood;
		return plant;
	}

	private static GoodAndCactusPlantScript Cactus(int c, int r, bool isGood) {
		GameObject go = Program.Plant(c, r);
		GoodAndCactusPlantScript plant = go.AddComponent<GoodAndCactusPlantScript>();
		plant.goodPlant = Program.Part(go, "good");
		// A cactus has no evil body of its own; its "evil" child becomes `cactusPlant`.
		plant.cactusPlant = Program.Part(go, "evil");
		plant.plantStand = Program.Part(go, "stand");
		plant.isGood = isGood;
		return plant;
	}

	private static SamuraiPlantScript Samurai(int c, int r, bool isGood, SamuraiPlantScript.Direction direction) {
		GameObject go = Program.Plant(c, r);
		SamuraiPlantScript plant = go.AddComponent<SamuraiPlantScript>();
		plant.goodPlant = Program.Part(go, "good");
		plant.samuraiPlant = Program.Part(go, "evil");
		plant.plantStand = Program.Part(go, "stand");
		plant.isGood = isGood;
		plant.direction = direction;
		return plant;
	}

	/// <summary>
	/// A crab has one body, taken from the "good" child. Its direction is always left, which the
	/// crab test's expected flips depend on.
	/// </summary>
	private static CrabPlantScript Crab(int c, int r, bool isGood) {
		GameObject go = Program.Plant(c, r);
		CrabPlantScript crab = go.AddComponent<CrabPlantScript>();
		crab.crabPlant = Program.Part(go, "good");
		crab.plantStand = Program.Part(go, "stand");
		crab.isGood = isGood;
		crab.direction = CrabPlantScript.Direction.left;
		return crab;
	}
}
