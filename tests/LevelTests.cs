using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	[Fact]
	public void CentreTapWinsTheExampleLevelInOneMoveWithThreeStars() {
		Program.Main(new[] { "1,1" });

		Assert.Equal(1, GameObject.Find("Management").GetComponent<LevelManager>().clicksCount);
		Assert.All(GameObject.FindGameObjectsWithTag("Plant"), go => Assert.True(go.GetComponent<GoodAndEvilPlantScript>().isGood));
		Assert.Equal(3, PlayerPrefs.GetInt("level1-1"));
	}
}
