using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	[Fact]
	public void CentreTapWinsTheExampleLevelInOneMoveWithThreeStars() {
		// The single argument "1,1" is the tap. One move must win the level, turn every Plant good
		// and save 3 stars.
		Program.Main(new[] { "1,1" });

		Assert.Equal(1, GameObject.Find("Management").GetComponent<LevelManager>().clicksCount);
		Assert.All(GameObject.FindGameObjectsWithTag("Plant"), go => Assert.True(go.GetComponent<GoodAndEvilPlantScript>().isGood));
		Assert.Equal(3, PlayerPrefs.GetInt("level1-1"));
	}

	[Fact]
	public void StarsFallWithTheMovesAndTheWinCelebratesKeepingTheBestRating() {
		// The saved best rating of 2 beats this run's 1 star. The preference keeps 2 while the
		// Stars panel shows 1.
		PlayerPrefs.SetInt("level1-2", 2);
		LevelManager lm = Program.LoadLevel("level1-2", 1, 2);
		GoodAndEvilPlantScript last = Program.GoodAndEvilPlant(0, 0, false);
		GoodAndEvilPlantScript other = Program.GoodAndEvilPlant(1, 1, true);
		Program.Run(2);

		// The counter reads 3, 2, 1, 1 after moves 1 to 4, so it never drops below 1.
		foreach (int stars in new[] { 3, 2, 1, 1 }) {
			Press(other);
			Assert.Equal(stars, Program.StarsShown("StarCounter"));
		}
		Press(last);
		Assert.Equal(5, lm.clicksCount);
		Assert.Equal(2, PlayerPrefs.GetInt("level1-2"));
		Assert.Equal(1, Program.StarsShown("Stars"));
		Assert.True(GameObject.Find("WinSound").GetComponent<AudioSource>().isPlaying);
		Assert.All(new[] { last, other }, plant => Assert.Equal("spin", plant.goodPlant.GetComponent<SkeletonAnimation>().state.tracks[1].Last().name));

		Transform finished = GameObject.Find("LevelFinished").transform;
		// LevelFinished waits at the origin for at least 0.9 s and rests at (0, 100, -9) by 4.1 s.
		Program.Run(0.9f);
		Assert.Equal(new Vector3(0, 0), finished.position);
		Program.Run(3.2f);
		Assert.Equal(new Vector3(0, 100, -9), finished.position);

		// After the win, randomClicks(1) leaves exactly one plant evil and does not count as a
		// move.
		lm.randomClicks(1);
		Assert.Single(new[] { last, other }, plant => !plant.isGood);
		Assert.Equal(5, lm.clicksCount);
	}

	[Fact]
	public void LevelButtonShowsTheSavedRatingAndKeepsItsStarsWithoutOne() {
		PlayerPrefs.SetInt("level1-3", 2);
		checkStars saved = Program.StarPanel("level1-3 button");
		saved.levelname = "level1-3";
		checkStars unplayed = Program.StarPanel("level1-4 button");
		unplayed.levelname = "level1-4";
		SpriteRenderer firstStar = Program.Part(unplayed.gameObject, "star1").GetComponent<SpriteRenderer>();
		// A level without a rating leaves its star renderers as they were.
		firstStar.enabled = false;
		Program.Run(0.1f);

		Assert.Equal(2, Program.StarsShown("level1-3 button"));
		Assert.False(firstStar.enabled);
	}

	[Fact]
	public void PackTotalsAddTheStarsOfTheirTwentyFourLevels() {
		// Packs count levels 1 to 24 only, so level1-25 is ignored. The totals are 3 + 2 = 5 of 24
		// × 3 = 72 stars.
		PlayerPrefs.SetInt("level1-1", 3);
		PlayerPrefs.SetInt("level1-24", 2);
		PlayerPrefs.SetInt("level1-25", 3);
		PlayerPrefs.SetInt("level2-5", 1);
		LevelPackStarsCounter counter = Program.Make("Packs").AddComponent<LevelPackStarsCounter>();
		counter.levelPackCount = 2;
		counter.texts = new[] { Program.Make("pack1").AddComponent<TextMesh>(), Program.Make("pack2").AddComponent<TextMesh>() };
		Program.Run(0.1f);

		Assert.Equal(new[] { "5/72", "1/72" }, counter.texts.Select(text => text.text));
	}
}
