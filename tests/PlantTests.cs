using System.Linq;
using UnityEngine;
using Xunit;

// The plant kinds' rules, tapped in small grids (column c at x = 200c, row r at y = -200r).
public class PlantTests : SceneTest {
	private readonly LevelManager lm;

	public PlantTests() {
		lm = Program.LoadLevel("level1-1", 1, 3);
	}

	private static void Tap(Component plant) {
		plant.gameObject.SendMessage("OnMouseUpAsButton");
		Program.Run(2);
	}

	private static string Stand(Component plant) {
		return plant.transform.FindChild("stand").GetComponent<SpriteRenderer>().sprite.name;
	}

	private static string[] Track(GameObject part) {
		return part.GetComponent<SkeletonAnimation>().state.tracks[1].Select(entry => entry.name).ToArray();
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

		Tap(crab);
		Assert.False(left.isGood);
		Assert.False(crab.isGood);
		Assert.True(right.isGood);
		Assert.Contains("attack_left", Track(crab.crabPlant));
		Assert.Equal("BadStand", Stand(crab));

		Tap(evilCrab);
		Assert.False(evilCrab.isGood);
		Assert.False(left.isGood);
		Assert.Equal(2, lm.clicksCount);
	}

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
